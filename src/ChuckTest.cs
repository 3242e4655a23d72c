/*
 * Start hides the test object and preloads an interstitial; ShowAd shows the ad when one is ready,
 * otherwise flashes the test object for one second.
 */
using UnityEngine;

public class ChuckTest : MonoBehaviour
{
    public GameObject test;
    // Start is called before the first frame update
    void Start()
    {
        test.SetActive(false);
        HeyzapHandler.Instance.PreloadInterstitialAd();
    }

    public void ShowAd()
    {
        if (HeyzapHandler.Instance.IsInterstitialAvailable())
        {
            HeyzapHandler.Instance.ShowInterstitialAd();
        }
        else
        {
            test.SetActive(true);
            // Invoke finds disabletest by its string name, so renaming that method silently stops
            // the hide.
            Invoke("disabletest", 1);
        }
    }

    private void disabletest()
    {
        test.SetActive(false);
    }
}
