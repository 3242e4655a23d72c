using UnityEngine;

public class Airplane : MonoBehaviour
{
	public float _inputThrottle;

	[HideInInspector]
	public float _throttle;

	void FixedUpdate()
	{
		_throttle = _inputThrottle;
	}
}
