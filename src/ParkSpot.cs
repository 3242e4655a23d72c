/*
 * A trigger zone that grades a vehicle tagged Car or Truck on every physics step it stays inside.
 * The vehicle counts as good when it faces the spot's forward direction and every ParkHitBox
 * reports a trigger. Good parking turns the spot green and starts the HUD park timer. Bad parking
 * shows the camera help and hides or flags the timer. Leaving the zone resets the spot to
 * not-parked.
 */
using UnityEngine;

public class ParkSpot : MonoBehaviour
{
	public Color goodParkedColor = Color.green;
	public Color badParkedColor = Color.yellow;
	public Color notParkedColor = Color.red;

	public bool carPark;
	public bool inTrailer;

	public ParkHitBox[] ParkHitBox;

	protected virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "Car" || other.tag == "Truck")
		{
			GameHud.instance.SetSpotfinder(false);

			// The dot product of the two forward vectors must be positive. A vehicle turned 90
			// degrees gives 0, which counts as wrong direction.
			if (Vector3.Dot(other.transform.rotation * Vector3.forward, transform.rotation * Vector3.forward) > 0)
			{
				// Returns at the first untriggered box. An empty ParkHitBox array counts as good
				// parking.
				foreach (var p in ParkHitBox)
				{
					if (p.isTriggerd == false)
					{
						BadParked(other, false);
						return;
					}
				}
				GoodParked(other);
			}
			else
			{
				BadParked(other, true);
			}
		}
	}

	protected virtual void Awake()
	{
		// NotParked runs while the HUD or ParkingText may still be missing, so it checks both for
		// null.
		gameObject.SetActive(false);
		NotParked();
	}

	protected virtual void Start()
	{
		GetParkTimer();
	}

	/// <summary>
	/// The timer is fetched again before each use, because GameHud may not exist when Start runs.
	/// </summary>
	protected virtual void GetParkTimer()
	{
		if (GameHud.instance)
		{
			timer = GameHud.instance.parkTimer;
		}
	}

	protected virtual void OnEnable()
	{
		// Resets the look on every activation, because the materials keep the colors from the
		// spot's last use.
		SetParkSpotColor(notParkedColor);
		SetParkSpotSilouette(notParkedColor, 1);
	}

	protected virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "Car" || other.tag == "Truck")
		{
			GameHud.instance.SetSpotfinder(true);
			GameHud.instance.ToggleCameraHelp(false);
			NotParked();
		}
	}

	protected virtual void OnDrawGizmos()
	{
		DebugExtension.DrawArrow(transform.position, transform.rotation * Vector3.forward, Color.green);

		// The 2×1×4 box is raised by half its height, so its bottom sits at the spot's origin.
		Matrix4x4 matrix = Matrix4x4.TRS(transform.position + new Vector3(0, 0.5f, 0), transform.rotation, Vector3.one);

		DebugExtension.DebugLocalCube(matrix, new Vector3(2, 1, 4), Color.green, default(Vector3), 0f, true);
	}

	public MeshRenderer[] meshRenderer;

	public GameObject ParkingText;

	private ParkTimer timer;

	protected virtual void SetParkSpotColor(Color color)
	{
		if (meshRenderer != null)
		{
			foreach (var m in meshRenderer)
			{
				// sharedMaterial changes the material asset itself, so every renderer using it
				// changes color too.
				m.sharedMaterial.SetColor("_Color", color);
				m.sharedMaterial.SetColor("_Color2", color);
				m.sharedMaterial.SetColor("_Color3", color);
			}
		}
	}

	protected virtual void SetParkSpotSilouette(Color silouette, float aplha)
	{
		if (meshRenderer != null)
		{
			foreach (var m in meshRenderer)
			{
				// Overrides the _Color3 value set by SetParkSpotColor; the alpha argument scales
				// the whole color.
				m.sharedMaterial.SetColor("_Color3", silouette * aplha);
			}
		}
	}

	protected virtual void GoodParked(Collider other)
	{
		GetParkTimer();
		SetParkSpotColor(goodParkedColor);

		ParkingText.SetActive(false);

		if (timer != null)
		{
			timer.gameObject.SetActive(true);
			timer.StartTimer();
		}
	}

	protected virtual void BadParked(Collider other, bool wrongDirection)
	{
		GetParkTimer(); 
		if (timer != null)
		{
			if (wrongDirection)
			{
				timer.gameObject.SetActive(true);
				timer.WrongParking();
			}
			else
			{
				// Right direction but not fully inside the hit boxes: the timer is hidden instead
				// of being flagged as wrong parking.
				timer.gameObject.SetActive(false);
			}
		}
		GameHud.instance.DisableGearShiftArrow();
		GameHud.instance.ToggleCameraHelp(true);

		SetParkSpotColor(badParkedColor);

		ParkingText.SetActive(false);
	}

	protected virtual void NotParked()
	{
		GetParkTimer(); 
		SetParkSpotColor(notParkedColor);
		if (ParkingText != null)
		{
			ParkingText.SetActive(true);
		}
		if(GameHud.instance != null)
		{
			GameHud.instance.ToggleCameraHelp(false);
		}
		if(timer != null)
		{
			timer.gameObject.SetActive(false);
		}
	}
}
