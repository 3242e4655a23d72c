/*
 * Checks GameData's money and coin rules, its save and load, and the daily and hourly free-coin
 * timers, with each GameData built through Scene.Data on a fresh GameObject. The saved values must
 * outlive Host.Clear, since the reload reads them back from PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameDataTests : EngineTest
{
	[Fact]
	public void MoneyCoinsAndCarAreSavedAndLoadedAtStart()
	{
		GameData data = Scene.Data(new GameObject("Services"));
		// The expected values show that money never goes below zero and that a negative coin count
		// is clamped to zero.
		data.AddMoney(300);
		data.AddMoney(-500);
		Assert.Equal(0, data.totalmoney);
		data.AddMoney(250);
		data.totalCoins = -3;
		Assert.Equal(0, data.totalCoins);
		data.totalCoins = 7;
		data.SetCar(2);
		data.purchasedCars.Add(2);
		data.Save();

		Host.Clear();
		GameData loaded = Scene.Data(new GameObject("Services"));
		Assert.Equal(250, loaded.totalmoney);
		Assert.Equal(7, loaded.totalCoins);
		Assert.Equal(2, loaded.currentCarNumber);
		Assert.Equal(new List<int> { 2 }, loaded.purchasedCars);

		// RestoreGameDataFromCloud is expected to write the money held in memory to the totalmoney
		// preference.
		loaded.totalmoney = 900;
		loaded.RestoreGameDataFromCloud();
		Assert.Equal(900, PlayerPrefs.GetInt("totalmoney"));
	}

	[Theory]
	[InlineData(2, true, 5)]
	[InlineData(10, true, 15)]
	[InlineData(80, true, 80)]
	[InlineData(10, false, 10)]
	public void DailyFreeCoinsTopUpToFiveThenAddFiveUnderEighty(int coins, bool due, int expected)
	{
		// The count is seeded under the key "totalCoints"; the cases expect a count below five to
		// be raised to five, one below eighty to gain five, and eighty to be left alone.
		PlayerPrefs.SetInt("totalCoints", coins);
		if (!due)
		{
			// Setting the date to now marks today's gift as taken, so the count must stay as
			// seeded.
			PlayerPrefs.SetString("freeCoinsDate", DateTime.Now.ToFileTime().ToString());
		}
		GameData data = Scene.Data(new GameObject("Services"));
		// One frame lets the start-up code run before the count is checked.
		Host.Frame(0.02f);
		Assert.Equal(expected, data.totalCoins);
	}

	[Fact]
	public void HourlyFreeCoinOnceAnHourAndOnlyUnderEighty()
	{
		GameData data = Scene.Data(new GameObject("Services"));
		// A fresh save holds five coins, so one free coin gives six, and a second free coin is
		// refused within the hour.
		Assert.True(data.LastTimeFreeCoin());
		data.AddFreeCoin();
		Assert.Equal(6, data.totalCoins);
		Assert.False(data.LastTimeFreeCoin());

		Host.Clear();
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("totalCoints", 80);
		Assert.False(Scene.Data(new GameObject("Services")).LastTimeFreeCoin());
	}
}
