using UnityEngine;
using UnityEngine.UI;
using WelbeVel;

public class GameHud : Singleton<GameHud>
{
	public enum ControllsType
	{
		Car,
		Airplane,
	}

	public ParkTimer parkTimer;
	public TimerUI timerUI;
	public Text objectiveText;
	public SpotFinder spotFinder;
	public GameObject cameraHelp;
	public GameObject gearShiftArrow;
	public GameObject carControlls;
	public GameObject airplaneControlls;

	public void ObjectiveProgress(int done, int total)
	{
		objectiveText.text = done + "/" + total;
	}

	public void SetSpotTarget(Transform target)
	{
		spotFinder.worldObject = target;
	}

	public void SetSpotfinder(bool show)
	{
		spotFinder.gameObject.SetActive(show);
	}

	public void ToggleCameraHelp(bool show)
	{
		cameraHelp.SetActive(show);
	}

	public void DisableGearShiftArrow()
	{
		gearShiftArrow.SetActive(false);
	}

	public void SwitchControlls(ControllsType type)
	{
		carControlls.SetActive(type == ControllsType.Car);
		airplaneControlls.SetActive(type == ControllsType.Airplane);
	}
}
