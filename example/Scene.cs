using System;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel;

/// <summary>
/// The host's part: builds the game scene from the real classes as Unity would load it, and drives a
/// vehicle into a spot as physics and the player would.
/// </summary>
public class Scene
{
	public GameData gameData;
	public GameHud hud;
	public Mission mission;
	public GameManager manager;

	public static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = new GameObject(name, components);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// LoadingScreen comes first: GameData's Awake reads it.
	/// </summary>
	public static GameData Data(GameObject parent)
	{
		Child(parent, "LoadingScreen").AddComponent<LoadingScreen>();
		return Child(parent, "GameData").AddComponent<GameData>();
	}

	public Scene()
	{
		GameObject prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		GameObject root = new GameObject("ParkingGame");
		root.SetActive(false);

		CarPlayer car = Vehicle(prefabs, "Car");
		GameObject trailer = Child(prefabs, "Trailer", typeof(Rigidbody), typeof(Collider));
		trailer.tag = "Trailer";
		TrailerController trailerController = trailer.AddComponent<TrailerController>();
		trailerController.door = Child(trailer, "Door");
		trailerController.trailerMissions = new[] { Spot(trailer, "TrailerSpot", true, true) };
		CarPlayer truck = Vehicle(prefabs, "Truck");
		truck.gameObject.AddComponent<Rigidbody>();
		truck.gameObject.AddComponent<HingeJoint>();
		TrailerSpawner spawner = truck.gameObject.AddComponent<TrailerSpawner>();
		spawner.trailer = trailer;
		spawner.spawnPoint = Child(truck.gameObject, "Hitch").transform;
		spawner.spawnPoint.localPosition = new Vector3(0, 0, -8);
		truck.gameObject.AddComponent<ShopItem>().car = car.gameObject;

		gameData = Data(root);
		gameData.cars = new[] { truck };
		Child(root, "AudioManager", typeof(AudioSource)).AddComponent<AudioManager>();
		GameObject camera = Child(root, "Main Camera", typeof(Camera), typeof(CarCameras));
		camera.tag = "MainCamera";

		hud = Child(root, "GameHud").AddComponent<GameHud>();
		GameObject parkTimer = Child(hud.gameObject, "ParkTimer", typeof(Image));
		hud.parkTimer = parkTimer.AddComponent<ParkTimer>();
		hud.parkTimer.timeSprites = new[] { Blank("3"), Blank("2"), Blank("1"), Blank("Parked") };
		hud.parkTimer.wrongParking = Blank("WrongParking");
		hud.timerUI = Child(hud.gameObject, "Timer").AddComponent<TimerUI>();
		hud.timerUI.text = hud.timerUI.gameObject.AddComponent<Text>();
		hud.objectiveText = Child(hud.gameObject, "Objective").AddComponent<Text>();
		hud.spotFinder = Child(hud.gameObject, "SpotFinder", typeof(RectTransform)).AddComponent<SpotFinder>();
		hud.spotFinder.UI_Element = (RectTransform)hud.spotFinder.transform;
		hud.cameraHelp = Child(hud.gameObject, "CameraHelp");
		hud.gearShiftArrow = Child(hud.gameObject, "GearShiftArrow");
		hud.carControlls = Child(hud.gameObject, "CarControlls");
		hud.airplaneControlls = Child(hud.gameObject, "AirplaneControlls");

		mission = Child(root, "Mission").AddComponent<Mission>();
		mission.reward = 500;
		mission.missionTime = 120;
		mission.spawnPoint = Child(mission.gameObject, "SpawnPoint").AddComponent<SpawnPoint>();
		mission.spawnPoint.transform.localPosition = new Vector3(-10, 0, 0);
		mission.truckSpawnPoint = Child(mission.gameObject, "TruckSpawnPoint").AddComponent<TruckSpawnPoint>();
		ParkSpot truckSpot = Spot(mission.gameObject, "TruckSpot", false, false);
		truckSpot.transform.localPosition = new Vector3(40, 0, 60);
		truckSpot.transform.localEulerAngles = new Vector3(0, 90, 0);
		mission.missionSettings = new[] { new MissionSettings(), new MissionSettings { carParking = true, parkspot = truckSpot } };
		manager = Child(root, "GameManager").AddComponent<GameManager>();
		manager.mission = mission;

		root.SetActive(true);
	}

	static Sprite Blank(string name)
	{
		return new Sprite { name = name };
	}

	static CarPlayer Vehicle(GameObject parent, string tag)
	{
		GameObject go = Child(parent, tag, typeof(Collider));
		go.tag = tag;
		CarPlayer player = go.AddComponent<CarPlayer>();
		player.axisCarController = go.AddComponent<AxisCarController>();
		CameraSettings.CameraInfo view = new CameraSettings.CameraInfo { target = Child(go, "CameraTarget").transform };
		go.AddComponent<CameraSettings>().cameraSettings = new[] { view };
		return player;
	}

	static ParkSpot Spot(GameObject parent, string name, bool carPark, bool inTrailer)
	{
		ParkSpot spot = Child(parent, name).AddComponent<ParkSpot>();
		spot.carPark = carPark;
		spot.inTrailer = inTrailer;
		spot.ParkingText = Child(spot.gameObject, "ParkingText");
		spot.ParkHitBox = new[] { Child(spot.gameObject, "Front").AddComponent<ParkHitBox>(), Child(spot.gameObject, "Back").AddComponent<ParkHitBox>() };
		return spot;
	}

	/// <summary>
	/// One physics step with the vehicle standing in the spot, facing its way: every hit box holds the
	/// body, the spot holds the vehicle.
	/// </summary>
	public static void Park(ParkSpot spot, Collider vehicle, Collider body)
	{
		vehicle.transform.position = spot.transform.position;
		vehicle.transform.rotation = spot.transform.rotation;
		foreach (ParkHitBox box in spot.ParkHitBox)
		{
			box.gameObject.SendMessage("OnTriggerStay", body);
		}
		spot.gameObject.SendMessage("OnTriggerStay", vehicle);
	}

	/// <summary>
	/// Keeps the vehicle in the current spot, a tenth of a second a frame, until the mission moves on.
	/// </summary>
	public void ParkInCurrentSpot(Collider vehicle, Collider body)
	{
		int index = mission.currentParkSpotIndex;
		ParkSpot spot = mission.currentParkSpot;
		Image timer = hud.parkTimer.GetComponent<Image>();
		Sprite shown = null;
		for (int frame = 0; frame < 300 && mission.currentParkSpotIndex == index; frame++)
		{
			Park(spot, vehicle, body);
			Host.Frame(0.1f);
			if (timer.sprite != shown && hud.parkTimer.gameObject.activeSelf)
			{
				shown = timer.sprite;
				Console.WriteLine("  park timer: " + shown.name);
			}
		}
		Report();
	}

	public void Report()
	{
		Console.WriteLine("Objective " + hud.objectiveText.text + ", time " + hud.timerUI.text.text + ", in control: " + manager.currentCar.gameObject.name);
	}
}
