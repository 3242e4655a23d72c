/*
 * Drives a whole parking mission through a test Scene: frames start it, and trigger messages sent
 * with SendMessage take the place of physics contacts. The first test parks the car in the
 * trailer, which hands control to the truck, then parks the truck for the reward. The second
 * checks when the park timer counts: with every hit box touched, the right heading, and a reset on
 * leaving.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : EngineTest
{
	[Fact]
	public void CarParksInTrailerThenTruckParksAndRewardIsPaid()
	{
		Scene scene = new Scene();
		Host.Frame(0.02f);
		Host.Frame(0.02f);
		Assert.Equal("0/2", scene.hud.objectiveText.text);
		CarPlayer car = scene.manager.currentCar;
		CarPlayer truck = scene.manager.currentTruck;
		TrailerController trailer = truck.trailer.GetComponent<TrailerController>();
		Assert.False(trailer.door.activeSelf);

		scene.ParkInCurrentSpot(car.GetComponent<Collider>(), car.GetComponent<Collider>());
		Assert.Equal("1/2", scene.hud.objectiveText.text);
		Assert.Same(truck, scene.manager.currentCar);
		// After the first park the car is jointed to the trailer's rigidbody and the trailer door
		// is opened.
		Assert.Same(trailer.Rigid, car.GetComponent<FixedJoint>().connectedBody);
		Assert.True(trailer.door.activeSelf);
		float carTime = scene.mission.parkSpotsInfo[0].time;
		// The first spot's recorded time must equal 120 minus timerUI.time, to three decimal
		// places.
		Assert.Equal(120 - scene.hud.timerUI.time, carTime, 3);

		ParkSpot truckSpot = scene.mission.currentParkSpot;
		Scene.Park(truckSpot, truck.GetComponent<Collider>(), trailer.GetComponent<Collider>());
		Assert.True(scene.hud.parkTimer.isCounting);
		// Leaving the spot stops the timer and brings back the spot finder and the parking text.
		truckSpot.gameObject.SendMessage("OnTriggerExit", truck.GetComponent<Collider>());
		Assert.False(scene.hud.parkTimer.isCounting);
		Assert.True(scene.hud.spotFinder.gameObject.activeSelf);
		Assert.True(truckSpot.ParkingText.activeSelf);

		scene.ParkInCurrentSpot(truck.GetComponent<Collider>(), trailer.GetComponent<Collider>());
		Assert.Equal("2/2", scene.hud.objectiveText.text);
		// The truck's time is taken later than the car's, so it must be larger.
		Assert.True(scene.mission.parkSpotsInfo[1].time > carTime);
		Assert.Equal(500, scene.gameData.totalmoney);
	}

	[Fact]
	public void ParkingNeedsEveryHitBoxAndTheSpotsWayAndLeavingResetsIt()
	{
		Scene scene = new Scene();
		Host.Frame(0.02f);
		ParkSpot spot = scene.mission.currentParkSpot;
		ParkTimer timer = scene.hud.parkTimer;
		Collider car = scene.manager.currentCar.GetComponent<Collider>();
		car.transform.position = spot.transform.position;
		car.transform.rotation = spot.transform.rotation;
		// Touching one hit box and then the spot is not enough to park: the timer stays hidden.
		spot.ParkHitBox[0].gameObject.SendMessage("OnTriggerStay", car);
		spot.gameObject.SendMessage("OnTriggerStay", car);
		Assert.False(timer.gameObject.activeSelf);
		Assert.False(spot.ParkingText.activeSelf);

		Scene.Park(spot, car, car);
		Assert.True(timer.isCounting);

		// Turning the car round 180 degrees stops the count and shows the wrongParking sprite
		// while the timer stays visible.
		car.transform.rotation = spot.transform.rotation * Quaternion.Euler(0, 180, 0);
		spot.gameObject.SendMessage("OnTriggerStay", car);
		Assert.False(timer.isCounting);
		Assert.True(timer.gameObject.activeSelf);
		Assert.Same(timer.wrongParking, timer.GetComponent<Image>().sprite);

		// Leaving both the spot and its hit box resets the hit box's isTriggerd flag and hides the
		// timer.
		spot.gameObject.SendMessage("OnTriggerExit", car);
		spot.ParkHitBox[0].gameObject.SendMessage("OnTriggerExit", car);
		Assert.True(spot.ParkingText.activeSelf);
		Assert.False(timer.gameObject.activeSelf);
		Assert.False(spot.ParkHitBox[0].isTriggerd);
	}
}
