// Plain stand-ins for the vehicle physics package (the car controller and its follow camera) and for
// the mirror reflection renderer: the fields that the scripts set, simulating nothing.
using UnityEngine;

public class AxisCarController : MonoBehaviour
{
	public float inputThrottle;
}

public class CarCameras : MonoBehaviour
{
	public enum Cameras
	{
		SmoothFollow,
		Orbit,
		Fixed,
	}

	public Transform target;
	public Cameras mycamera;
	public float distance;
	public float height;
	public float yawAngle;
	public float pitchAngle;
	public float rotationDamping;
	public float heightDamping;
}

public class MirrorReflectionCustom : MonoBehaviour
{
}
