using UnityEngine;
using UnityEngine.UI;
using System;
using Random = System.Random;

/// <summary>
/// Button events hide this GameObject with Disable and show it again with Enable.
/// </summary>
public class DisableOnFunction : MonoBehaviour
{

    public void Disable()
    {
        gameObject.SetActive(false);
    }

    public void Enable()
    {
        gameObject.SetActive(true);
    }
}
