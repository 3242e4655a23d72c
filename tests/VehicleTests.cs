using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;

public class VehicleTests : EngineTest
{
	/// <summary>
	/// Creates an object tagged MainCamera with a Camera and a CarCameras, and returns the
	/// CarCameras that the tested code is expected to fill in.
	/// </summary>
	static CarCameras MainCamera()
	{
		GameObject camera = new GameObject("Main Camera", typeof(Camera), typeof(CarCameras));
		camera.tag = "MainCamera";
		return camera.GetComponent<CarCameras>();
	}

	[Fact]
	public void SetCameraHandsTheChosenEntryToTheMainCamera()
	{
		CarCameras carCameras = MainCamera();
		GameObject car = new GameObject("Car");
		CameraSettings.CameraInfo back = new CameraSettings.CameraInfo { target = Scene.Child(car, "Back").transform };
		CameraSettings.CameraInfo top = new CameraSettings.CameraInfo { target = Scene.Child(car, "Top").transform, cameraType = CarCameras.Cameras.Orbit, height = 9 };
		CameraSettings settings = car.AddComponent<CameraSettings>();
		settings.cameraSettings = new[] { back, top };
		settings.currentCamera = 1;
		// CarPlayer.SetCamera is expected to use the entry at currentCamera, here index 1, and
		// copy its target, camera type and height onto the main camera.
		car.AddComponent<CarPlayer>().SetCamera();
		Assert.Same(top.target, carCameras.target);
		Assert.Equal(CarCameras.Cameras.Orbit, carCameras.mycamera);
		Assert.Equal(9, carCameras.height);
	}

	[Fact]
	public void InReverseTheReverseTargetOrTheForwardTargetTurnedRound()
	{
		CarCameras carCameras = MainCamera();
		GameObject car = new GameObject("Car");
		CameraSettings.CameraInfo view = new CameraSettings.CameraInfo { target = Scene.Child(car, "Back").transform };
		CameraSettings settings = car.AddComponent<CameraSettings>();
		settings.cameraSettings = new[] { view };
		// In reverse with no InReverseTarget, the forward target itself is turned 180 degrees
		// about y; once one is set it is used instead, and leaving reverse turns the target back
		// to 0.
		settings.inReverse = true;
		settings.SetCamera();
		Assert.Same(view.target, carCameras.target);
		Assert.Equal(180, view.target.localEulerAngles.y, 3);

		view.InReverseTarget = Scene.Child(car, "Front").transform;
		settings.SetCamera();
		Assert.Same(view.InReverseTarget, carCameras.target);

		settings.inReverse = false;
		settings.SetCamera();
		Assert.Same(view.target, carCameras.target);
		Assert.Equal(0, view.target.localEulerAngles.y, 3);
	}

	[Fact]
	public void GasButtonGivesFullThrottleOnlyWhilePressed()
	{
		GasButton gas = new GameObject("Gas").AddComponent<GasButton>();
		// This first press comes before any GameManager or car exists, and the test expects it not
		// to throw.
		gas.OnPointerDown(null);
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		GameObject car = new GameObject("Car", typeof(CarPlayer), typeof(AxisCarController));
		manager.currentCar = car.GetComponent<CarPlayer>();
		manager.currentCar.axisCarController = car.GetComponent<AxisCarController>();
		gas.OnPointerDown(null);
		Assert.Equal(1, manager.currentCar.axisCarController.inputThrottle);
		gas.OnPointerUp(null);
		Assert.Equal(0, manager.currentCar.axisCarController.inputThrottle);
	}

	[Fact]
	public void ThrottleSliderSetsThePlanesThrottleAndHidesTheArrows()
	{
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		Airplane airplane = new GameObject("Airplane").AddComponent<Airplane>();
		manager.currentAirplane = airplane;
		airplane._inputThrottle = 0.3f;
		GameObject hud = new GameObject("Hud");
		// The HUD starts inactive, so ThrottleSlider wakes and is enabled only when the HUD is
		// activated, after TutorialArrows has been set.
		hud.SetActive(false);
		ThrottleSlider throttle = Scene.Child(hud, "Throttle", typeof(Slider)).AddComponent<ThrottleSlider>();
		throttle.TutorialArrows = Scene.Child(hud, "Arrows");
		hud.SetActive(true);
		Slider slider = throttle.GetComponent<Slider>();
		// On enable the slider takes the plane's throttle of 0.3 and hides the arrows; because
		// Slider.value fires onValueChanged only on a change, setting 0.8 then tests the way back
		// to the plane.
		Assert.Equal(0.3f, slider.value);
		Assert.False(throttle.TutorialArrows.activeSelf);

		slider.value = 0.8f;
		Assert.Equal(0.8f, airplane._inputThrottle);

		airplane._inputThrottle = 0;
		// Disabling and re-enabling runs OnEnable again, and with the throttle at 0 the arrows are
		// expected to be shown.
		throttle.enabled = false;
		throttle.enabled = true;
		Assert.True(throttle.TutorialArrows.activeSelf);
	}

	[Fact]
	public void TiltTurnsFromMinusOneToOneAndCalibrateMakesTheHoldNeutral()
	{
		TiltControls tilt = new GameObject("Tilt").AddComponent<TiltControls>();
		// An x of 0.5 is expected to give a HorizontalTurn of 0.5, and a y of -1 a VerticalTurn of
		// 0.75; after Calibrate at (1, -1, 0), that same hold gives 1 and 0.
		Input.acceleration = new Vector3(0.5f, -1, 0);
		Host.Frame(0.02f);
		Assert.Equal(0.5f, tilt.HorizontalTurn, 3);
		Assert.Equal(0.75f, tilt.VerticalTurn, 3);

		Input.acceleration = new Vector3(1, -1, 0);
		tilt.Calibrate();
		Host.Frame(0.02f);
		Assert.Equal(1, tilt.HorizontalTurn, 3);
		Assert.Equal(0, tilt.VerticalTurn, 3);
	}

	[Fact]
	public void TutorialPausesTheGameWhileTheControlsSwingAndTwoTapsCloseIt()
	{
		GameObject parent = new GameObject("Tutorial", typeof(Text));
		FlyingTutorial tutorial = parent.AddComponent<FlyingTutorial>();
		tutorial.parent = parent;
		tutorial.controls = Scene.Child(parent, "Controls");
		tutorial.tutorialText = parent.GetComponent<Text>();
		tutorial.tutOne = "Tilt forward and back";
		tutorial.tutTwo = "Tilt left and right";
		// Time.timeScale is expected to be 0 while the tutorial runs, yet half-second frames still
		// swing the controls to 10 degrees, about x for the first text and about y for the second.
		Host.Frame(0.5f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(10, tutorial.controls.transform.eulerAngles.x, 2);
		Assert.Equal(tutorial.tutOne, tutorial.tutorialText.text);

		tutorial.SetTutorial();
		Host.Frame(0.5f);
		Assert.Equal(tutorial.tutTwo, tutorial.tutorialText.text);
		Assert.Equal(10, tutorial.controls.transform.eulerAngles.y, 2);
		Assert.Equal(0, Time.timeScale);

		// The second SetTutorial closes the tutorial, hiding the parent and setting timeScale back
		// to 1.
		tutorial.SetTutorial();
		Assert.False(parent.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RewindBringsBackThrottleAndVelocityBlended()
	{
		GameObject plane = new GameObject("Airplane", typeof(Airplane), typeof(Rigidbody), typeof(AirplaneRecorder));
		Airplane airplane = plane.GetComponent<Airplane>();
		Rigidbody body = plane.GetComponent<Rigidbody>();
		airplane._inputThrottle = 0.2f;
		// The frames record throttle 0.2, then 0.6 with a z velocity of 10; rewinding 1.5 seconds
		// must give a throttle of 0.4 and a z velocity of 5.
		Host.Frame(1);
		airplane._inputThrottle = 0.6f;
		body.velocity = new Vector3(0, 0, 10);
		Host.Frame(1);
		Host.Frame(1);
		plane.GetComponent<AirplaneRecorder>().Rewind(1.5f);
		Assert.Equal(0.4f, airplane._throttle, 3);
		Assert.Equal(5, body.velocity.z, 3);
	}

	[Fact]
	public void AirplaneAudioMakesALoopingSourceNamedAfterTheClip()
	{
		AudioMixerGroup group = new AudioMixerGroup();
		AudioClip clip = new AudioClip { name = "Engine" };
		// CreateAudioSource must put a looping AudioSource with the given clip and mixer group on
		// a separate object named after the clip.
		AudioSource source = new GameObject("Airplane").AddComponent<AirplaneAudio>().CreateAudioSource(clip, group);
		Assert.Equal("Engine", source.gameObject.name);
		Assert.Same(clip, source.clip);
		Assert.True(source.loop);
		Assert.Same(group, source.outputAudioMixerGroup);
	}
}
