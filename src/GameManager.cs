using UnityEngine;
using WelbeVel;

public class GameManager : Singleton<GameManager>
{
	public Mission mission;

	[HideInInspector]
	public CarPlayer currentCar;
	[HideInInspector]
	public CarPlayer currentTruck;
	[HideInInspector]
	public Airplane currentAirplane;

	/// <summary>
	/// Starts the scene's mission; the HUD park timer's completion moves it to its next spot.
	/// </summary>
	void Start()
	{
		mission.gameObject.SetActive(true);
		mission.SpawnPlayer();
		GameHud.instance.timerUI.time = mission.missionTime;
		GameHud.instance.parkTimer.onComplete = ParkSpotCompleted;
	}

	void ParkSpotCompleted()
	{
		if (mission.ActivateNextParkSpot())
		{
			GameData.instance.AddMoney(mission.reward);
		}
	}
}
