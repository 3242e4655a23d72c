/*
 * Drives the current car's throttle from a touch button: full while pressed, zero once released,
 * and nothing when no manager or car exists.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GasButton : MonoBehaviour,IPointerUpHandler ,IPointerDownHandler
{

	public void OnPointerDown (PointerEventData eventData)
	{
		if (GameManager.instance != null && GameManager.instance.currentCar != null) {
			GameManager.instance.currentCar.axisCarController.inputThrottle = 1f;
		}
	}

	public void OnPointerUp (PointerEventData eventData)
	{
		if (GameManager.instance != null && GameManager.instance.currentCar != null) {
			// Release drops throttle straight to zero, with no ramp.
			GameManager.instance.currentCar.axisCarController.inputThrottle = 0f;
		}
	}
}
