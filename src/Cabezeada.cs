/*
 * Hides the menu and shows the garage and top bar when play is pressed.
 */
using UnityEngine;

public class Cabezeada : MonoBehaviour {
public GameObject menu;
public GameObject garage;
public GameObject topBar;

	
	public void PressPlay ()
	{
		 menu.SetActive(false);
		 garage.SetActive(true);
		 topBar.SetActive(true);
	}
}
