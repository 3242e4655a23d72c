using UnityEngine;

public class TrailerSpawner : MonoBehaviour
{
	public Transform spawnPoint;
	public GameObject trailer;

	public void SpawnTrailer()
	{
		GameObject trailerObj = GameObject.Instantiate(trailer, spawnPoint.position, transform.rotation);

		// Attach object with a joint
		HingeJoint myJoint = GetComponent<HingeJoint>();

		// Needs a HingeJoint on this truck and a Rigidbody on the trailer prefab to hitch.
		myJoint.connectedBody = trailerObj.GetComponent<Rigidbody>();
		// Position of joint at the spawn point
		myJoint.connectedAnchor = spawnPoint.position;
		GetComponent<CarPlayer>().trailer = trailerObj;
	}
}
