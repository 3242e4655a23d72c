using UnityEngine.UI;
using UnityEngine;

public class SpotFinder : MonoBehaviour 
{

	public Transform worldObject;
	public RectTransform UI_Element;

	//This is your player camera transform that the arrow will rotate by
	Transform cam;
	public RectTransform canvasRect;


	void Start()
	{
		cam = Camera.main.transform;

	}


	/// <summary>
	/// Turns a UI arrow on screen toward worldObject on the horizontal plane, relative to camera
	/// yaw.
	/// </summary>
	void Update ()
	{
		if (!worldObject)
			return;

			
		//Get angle for the arrow
		float angle = -Mathf.Atan2(worldObject.position.x - cam.position.x, worldObject.position.z - cam.position.z) * Mathf.Rad2Deg;

		//Get player forward facing direction, we require y axis, that's why storing it in float (the float angle will not have x or z)
		angle += cam.eulerAngles.y;

		//Set the angle of the arrow
		UI_Element.eulerAngles = new Vector3(0,0,angle);

	}
}
