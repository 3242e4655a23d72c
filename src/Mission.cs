/*
 * Runs a mission as an ordered list of parking spots, tracked by currentParkSpotIndex and the
 * per-spot results in parkSpotsInfo. SpawnPlayer must run first: it creates the truck, its trailer
 * and a separate car, points every non-car-parking setting at the trailer's spot, and shows only
 * the first spot. ActivateNextParkSpot is then called once per finished spot. Each call records
 * the spot's time, moves to the next spot, and returns true once all spots are done.
 * CheckVehicleToPark and ToggleTrailerDoor switch control between car and truck and set the
 * trailer's physics to match.
 */
using UnityEngine;

[System.Serializable]
public class MissionSettings
{
	public bool carParking = false;

	public ParkSpot parkspot;
}

public class Mission : MonoBehaviour
{
	public int startGearSiftArrow = 3;
	public int reward = 0;

	public float missionTime = 0;
	public float recordTime = 0;

	public SpawnPoint spawnPoint;
	public TruckSpawnPoint truckSpawnPoint;

	/// <summary>
	/// Only declared here; no shown code reads or writes it.
	/// </summary>
	private bool carInTruck;

	public class ParkSpotInfo
	{
		public bool activated;
		public float time;
	}

	/// <summary>
	/// Sized to match missionSettings in Awake, one entry per spot at the same index.
	/// </summary>
	[System.NonSerialized]
	public ParkSpotInfo[] parkSpotsInfo;
	[System.NonSerialized]
	public int currentParkSpotIndex = 0;

	public ParkSpot currentParkSpot
	{
		get	{
			return missionSettings[currentParkSpotIndex].parkspot;
		}
	}

	public MissionSettings[] missionSettings;

	private FixedJoint carJoint;

	[HideInInspector]
	public CarPlayer currentTruck;
	[HideInInspector]
	public CarPlayer currentCar;


	private TrailerController trailerController;

	protected virtual void Awake()
	{
		// Deactivating here means Start runs only when the mission object is activated later.
		gameObject.SetActive(false);

		// Resize also creates the array when it is still null. The loop fills every slot, so each
		// spot has a non-null entry.
		System.Array.Resize(ref parkSpotsInfo, missionSettings.Length);
		for (int i = 0; i < missionSettings.Length; i++)
		{
			parkSpotsInfo[i] = new ParkSpotInfo();
		}
	}

	protected virtual void Start()
	{
		// Index 0 at this point, so the HUD starts at zero of the total spot count.
		GameHud.instance.ObjectiveProgress(currentParkSpotIndex, missionSettings.Length);
		GameHud.instance.SetSpotTarget(missionSettings[currentParkSpotIndex].parkspot.transform);
	}

	public virtual void SpawnPlayer()
	{
		if (GameManager.instance.currentCar != null)
		{
			Destroy(GameManager.instance.currentCar.gameObject);
		}
		currentTruck = Instantiate(GameData.instance.cars[GameData.instance.currentCarNumber], truckSpawnPoint.transform.position, truckSpawnPoint.transform.rotation);
		GameManager.instance.currentTruck = currentTruck;
		// The trailer must exist before its controller is read on the next line, and
		// RegisterTrailerMission depends on that controller.
		currentTruck.GetComponent<TrailerSpawner>().SpawnTrailer();
		trailerController = currentTruck.trailer.GetComponent<TrailerController>();

		// The car prefab comes from the truck's ShopItem, so each truck brings its own matching
		// car.
		GameObject go = Instantiate(currentTruck.gameObject.GetComponent<ShopItem>().car, spawnPoint.transform.position, spawnPoint.transform.rotation);
		currentCar = go.GetComponent<CarPlayer>();

		RegisterTrailerMission();

		// Every spot is hidden first so only the current one is visible; spots are later shown one
		// at a time by ActivateNextParkSpot.
		foreach (MissionSettings m in missionSettings)
		{
			m.parkspot.gameObject.SetActive(false);
		}

		missionSettings[0].parkspot.gameObject.SetActive(true);

		CheckVehicleToPark();

		GameHud.instance.SwitchControlls(GameHud.ControllsType.Car);

	}

	public virtual void StartMission()
	{

	}

	protected virtual void CheckVehicleToPark()
	{
		// A carPark spot gives control to the car; otherwise the truck drives, if it exists.
		if (missionSettings[currentParkSpotIndex].parkspot.carPark)
		{
			GameManager.instance.currentCar = currentCar;
			GameManager.instance.currentCar.SetCamera();
		}
		else if (currentTruck != null)
		{
			GameManager.instance.currentCar = currentTruck;
			GameManager.instance.currentCar.SetCamera();
		}
		ToggleTrailerDoor();
	}

	public virtual bool ActivateNextParkSpot()
	{
		parkSpotsInfo[currentParkSpotIndex].activated = true;
		// Elapsed time for this spot: with missionTime 120 and the timer reading 85, the spot
		// records 35.
		parkSpotsInfo[currentParkSpotIndex].time = missionTime - GameHud.instance.timerUI.time;
		missionSettings[currentParkSpotIndex].parkspot.gameObject.SetActive(false);
		// Incremented before the HUD update, so the HUD shows the number of spots finished. With 3
		// spots, the third call makes the index 3 and returns true.
		currentParkSpotIndex += 1;
		GameHud.instance.ObjectiveProgress(currentParkSpotIndex, missionSettings.Length);
		if (currentParkSpotIndex >= missionSettings.Length)
		{
			return true;
		}
		else
		{
			CheckVehicleToPark();

			// This checks the spot just finished (index - 1). If the car was parked in the
			// trailer, a FixedJoint ties it to the trailer so it rides along. An existing joint is
			// reused rather than added twice.
			if (missionSettings[currentParkSpotIndex - 1].parkspot.inTrailer)
			{
				if (carJoint == null)
				{
					carJoint = currentCar.gameObject.AddComponent<FixedJoint>();
				}
				carJoint.connectedBody = trailerController.Rigid;
			}
			else
			if (carJoint != null)
			{
				Destroy(carJoint);
			}
			missionSettings[currentParkSpotIndex].parkspot.gameObject.SetActive(true);
			GameHud.instance.SetSpotfinder(true);
			GameHud.instance.SetSpotTarget(missionSettings[currentParkSpotIndex].parkspot.transform);

		}
		return false;
	}

	protected virtual void RegisterTrailerMission()
	{
		for (int i = 0; i < missionSettings.Length; i++)
		{
			// Every setting without carParking gets the trailer's first spot, so several settings
			// can share one spot. If the trailer has no spots, parkspot keeps its inspector value.
			if (!missionSettings[i].carParking)
			{
				if (trailerController.trailerMissions.Length > 0)
				{
					missionSettings[i].parkspot = trailerController.trailerMissions[0];
				}
				else
				{
					Debug.LogError("PARKSPOT = NULL");
				}
			}
		}
	}

	private void ToggleTrailerDoor()
	{
		Debug.LogWarning("trailercheck");
		// While the car is controlled, the trailer is frozen (kinematic, no gravity) and
		// ToggleDoor gets true. While the truck is controlled, physics is restored and ToggleDoor
		// gets false.
		if (GameManager.instance.currentCar == currentCar)
		{
			if (trailerController != null)
			{
				trailerController.Rigid.isKinematic = true;
				trailerController.Rigid.useGravity = false;
				trailerController.ToggleDoor(true);
			}
		}
		else
		{
			if (trailerController != null)
			{
				trailerController.Rigid.isKinematic = false;
				trailerController.Rigid.useGravity = true;
				trailerController.ToggleDoor(false);
			}
		}
	}
}
