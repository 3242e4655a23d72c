using UnityEngine;
using UnityEngine.UI;
using System;
using Random = System.Random;

/// <summary>
/// Both methods have empty bodies, so button events wired to them change nothing.
/// </summary>
public class DisableOnFunction : MonoBehaviour
{

    public void Disable()
    {
    }

    public void Enable()
    {

    }
}
