using UnityEngine;

public class TrailerController : MonoBehaviour
{
	public ParkSpot[] trailerMissions;
	public GameObject door;

	public Rigidbody Rigid
	{
		get { return GetComponent<Rigidbody>(); }
	}

	/// <summary>
	/// An open door is hidden, a closed one shown.
	/// </summary>
	public void ToggleDoor(bool open)
	{
		door.SetActive(!open);
	}
}
