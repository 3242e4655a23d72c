/*
 * Tracks whether a Car- or Trailer-tagged collider is inside this trigger. Enter and Stay keep the
 * flag set on each physics step, Exit clears it, and disabling the component resets it.
 */
using UnityEngine;

public class ParkHitBox : MonoBehaviour
{
	public bool isTriggerd { get; set; }

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Car" || other.tag == "Trailer") {
			isTriggerd = true;
		}
	}


	void OnTriggerStay(Collider other)
	{
		if (other.tag == "Car" || other.tag == "Trailer") {
			isTriggerd = true;
		}
	}


	void OnTriggerExit(Collider other)
	{
		if (other.tag == "Car" || other.tag == "Trailer") {
			isTriggerd = false;
		}
	}

	void OnDisable()
	{
		isTriggerd = false;
	}
}
