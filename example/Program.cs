using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scene scene = new Scene();
		Host.Frame(0.02f);
		Host.Frame(0.02f);
		int money = scene.gameData.totalmoney;
		scene.Report();
		CarPlayer car = scene.manager.currentCar;
		scene.ParkInCurrentSpot(car.GetComponent<Collider>(), car.GetComponent<Collider>());
		CarPlayer truck = scene.manager.currentTruck;
		scene.ParkInCurrentSpot(truck.GetComponent<Collider>(), truck.trailer.GetComponent<Collider>());
		Console.WriteLine("Money: " + money + " + reward " + scene.mission.reward + " = " + scene.gameData.totalmoney);
	}
}
