/*
 * Shows this object's Text and deducts 100 money each time ShowRedPassed is called, then hides the
 * text one second later.
 */
using UnityEngine;
using UnityEngine.UI;
using WelbeVel;

public class RedTrafficText : MonoBehaviour
{
	Text textRed;

	void Awake ()
	{
		textRed = transform.gameObject.GetComponent<Text> ();
	}

	public void ShowRedPassed()
	{
		textRed.enabled = true;
		GameData.instance.AddMoney (-100);
		Invoke ("DissableText", 1f);
	}

	void DissableText()
	{
		textRed.enabled = false;
	}
}
