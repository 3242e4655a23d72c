using UnityEngine;

public class CarPlayer : MonoBehaviour
{
	public AxisCarController axisCarController;

	[HideInInspector]
	public GameObject trailer;

	public void SetCamera()
	{
		GetComponent<CameraSettings>().SetCamera();
	}
}
