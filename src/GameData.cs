/*
 * Holds the player's persistent state as a singleton: coins, money, car choice, purchased cars,
 * control and ad settings, each stored in PlayerPrefs under its own string key. Awake loads
 * everything, then checks every 600 seconds for a daily coin top-up. Mutators write their key and
 * raise gameDataChanged so listeners can refresh. Save writes all keys at once, and
 * RestoreGameDataFromCloud writes the same keys from the current fields.
 */
using UnityEngine;
using System.Collections.Generic;
using WelbeVel;
using System;
using System.Xml.Serialization;
using WelbeVel.Serialize;

public class GameData : Singleton<GameData>
{
#pragma warning disable 0219
	[Header("GamePlay")]
	public CarPlayer[] cars;
	public int currentCarNumber;
	public string highScorePrefix;

	[Header ("Controls")]
	public int invertControls;
	public bool vibration;


	[Header("Account")]
	public int totalmoney;
	public List<int> purchasedCars = new List<int>();
	public Action gameDataChanged;
	public bool noAds;
	private long freeCoinsDate;
	private long randomCoinDate;
	private int rateMeCount;
	public bool gameGotRated;

	[Header ("Names")]
	public string mainMenuSceneName = "MainMenu"; 
	public string gameSceneName = "ParkingGame"; 

	private int _totalCoints = 5;
	public int totalCoins{
		get{ return _totalCoints; }
		// The field is clamped at 0. The setter always persists and notifies, so even the
		// assignment in Load raises gameDataChanged.
		set{ _totalCoints = Mathf.Max (value, 0);  PlayerPrefs.SetInt ("totalCoints", value); GameDataChanged ();}
	}

	public void SetCar(int value)
	{
		currentCarNumber = value;
		GameDataChanged();
	}

	public void AddMoney(int value)
	{
		totalmoney += value;
		// Clamps at 0, so AddMoney(-500) with 300 in the account leaves 0.
		totalmoney = Mathf.Max(totalmoney, 0);
		PlayerPrefs.SetInt("totalmoney", totalmoney);
		GameDataChanged();
	}

	public void GameDataChanged()
	{
		if (gameDataChanged != null) {
			gameDataChanged();
		}
	}

	protected override void Awake ()
	{
		base.Awake ();
		Load ();
		// Runs at once and then every 10 minutes; the string must match the method name
		// GetFreeCoints exactly.
		InvokeRepeating ("GetFreeCoints", 0, 600);
		// Relies on LoadingScreen.instance already existing when this Awake runs.
		LoadingScreen.instance.EnableAd = !noAds;
	}

	private void GetFreeCoints()
	{
		// FILETIME ticks are 100 ns, the same as TimeSpan's ticks.
		if (freeCoinsDate + TimeSpan.TicksPerDay < DateTime.Now.ToFileTime ()) {
			freeCoinsDate = DateTime.Now.ToFileTime ();
			PlayerPrefs.SetString ("freeCoinsDate", freeCoinsDate.ToString ());
			// Top-up rule: below 5 jumps to 5, 5 to 79 adds 5 (so 78 becomes 83), and 80 or more
			// gets nothing. freeCoinsDate is refreshed first, so this pays out at most once a day.
			if (totalCoins < 5) {
				totalCoins = 5;
			} else if (totalCoins < 80) {
				totalCoins += 5;
			}
		} 
	}

	public bool LastTimeFreeCoin()
	{
		// True when at least an hour has passed since the last AddFreeCoin and coins are below 80.
		// A randomCoinDate of 0 (never saved) always passes the time check.
		if (randomCoinDate + TimeSpan.TicksPerHour < DateTime.Now.ToFileTime () && totalCoins < 80) {
			return true;
		} else {
			return false;
		}
	}


	public void AddFreeCoin()
	{
		randomCoinDate = DateTime.Now.ToFileTime ();
		PlayerPrefs.SetString ("randomCoinDate", randomCoinDate.ToString ());
		totalCoins++;
	}

	 
	public void Load()
	{
		// A null result from deserialization falls back to an empty list.
		purchasedCars = SerializeToString.XmlDeserializeFromString<List<int>>(PlayerPrefs.GetString("PurchasedCars")) ?? new List<int>();
		currentCarNumber = PlayerPrefs.GetInt("currentCarNumber", 0);
		invertControls = PlayerPrefs.GetInt ("invertControls", 0);
		totalmoney = PlayerPrefs.GetInt("totalmoney", 0);
		noAds = PlayerPrefs.GetInt ("noAds", 0) == 1;
		totalCoins = PlayerPrefs.GetInt ("totalCoints", 5); 
		// TryParse leaves 0 on a missing or bad string, so on a first run the daily and hourly
		// timers count as long expired.
		long.TryParse (PlayerPrefs.GetString ("freeCoinsDate", string.Empty), out freeCoinsDate);
		long.TryParse (PlayerPrefs.GetString ("randomCoinDate", string.Empty), out randomCoinDate);
		// vibration is stored as "True" or "False" text and defaults to on when the key is
		// missing.
		bool.TryParse (PlayerPrefs.GetString ("vibration", true.ToString ()), out vibration);
		gameGotRated = PlayerPrefs.GetInt ("gameGotRated", 0) == 1;
		GameDataChanged ();
	}

	public void Save()
	{
		PlayerPrefs.SetString("PurchasedCars", SerializeToString.XmlSerializeToString(purchasedCars));
		PlayerPrefs.SetInt("currentCarNumber", currentCarNumber);
		PlayerPrefs.SetInt ("invertControls", invertControls);
		PlayerPrefs.SetInt ("totalmoney", totalmoney);
		// Convert.ToInt32 turns the bools into 1 or 0, matching the == 1 checks in Load.
		PlayerPrefs.SetInt ("noAds", Convert.ToInt32(noAds));
		PlayerPrefs.SetInt ("totalCoints", totalCoins);
		PlayerPrefs.SetString ("vibration", vibration.ToString ());
		PlayerPrefs.SetInt ("gameGotRated", Convert.ToInt32(gameGotRated));
		GameDataChanged ();
	}

	public void RestoreGameDataFromCloud()
	{
		PlayerPrefs.SetString("PurchasedCars", SerializeToString.XmlSerializeToString(purchasedCars));
		PlayerPrefs.SetInt("currentCarNumber", currentCarNumber);
		PlayerPrefs.SetInt ("invertControls", invertControls);
		PlayerPrefs.SetInt ("totalmoney", totalmoney);
		PlayerPrefs.SetInt ("noAds", Convert.ToInt32(noAds));
		PlayerPrefs.SetInt ("totalCoints", totalCoins);
		PlayerPrefs.SetString ("vibration", vibration.ToString ());
		PlayerPrefs.SetInt ("gameGotRated", Convert.ToInt32(gameGotRated));
		GameDataChanged ();
	}
#pragma warning restore
}
