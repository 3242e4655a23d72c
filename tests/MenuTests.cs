/*
 * Exercises the menu and store buttons by calling their pointer handlers directly with null event
 * data and stepping Host frames for timed hides and shows. Rewards and purchases are checked
 * through GameData's totals and the text shown by a MessageMenu that the MessageMenu helper wires
 * into a MenuManager.
 */
using UnityEngine;
using UnityEngine.UI;
using WelbeVel;
using WelbeVel.Menus;
using Xunit;

public class MenuTests : EngineTest
{
	/// <summary>
	/// Builds a MenuManager whose only entry is an inactive Message child holding a Text and a
	/// MessageMenu, so a test can tell the message opened from activeSelf and read it from
	/// message.text.text.
	/// </summary>
	static MessageMenu MessageMenu()
	{
		MenuManager menus = new GameObject("Menus").AddComponent<MenuManager>();
		GameObject message = Scene.Child(menus.gameObject, "Message", typeof(Text), typeof(MessageMenu));
		message.SetActive(false);
		message.GetComponent<MessageMenu>().text = message.GetComponent<Text>();
		menus.menus = new[] { new MenuManager.MenuEntry { menu = message } };
		return message.GetComponent<MessageMenu>();
	}

	[Fact]
	public void PlayGivesWayToTheGarageAndTopBar()
	{
		Cabezeada play = new GameObject("Play").AddComponent<Cabezeada>();
		play.menu = new GameObject("Menu");
		play.garage = new GameObject("Garage");
		play.topBar = new GameObject("TopBar");
		play.garage.SetActive(false);
		play.topBar.SetActive(false);
		play.PressPlay();
		Assert.False(play.menu.activeSelf);
		Assert.True(play.garage.activeSelf);
		Assert.True(play.topBar.activeSelf);
	}

	[Fact]
	public void ShowroomShowsOneCarAtATimeTheNextEveryTenSeconds()
	{
		ShowCars show = new GameObject("Showroom").AddComponent<ShowCars>();
		show.myCars = new[] { new GameObject("CarA").transform, new GameObject("CarB").transform };
		show.myCamera = new GameObject("Camera").transform;
		// After the first frame only the first car is shown.
		Host.Frame(0.1f);
		Assert.True(show.myCars[0].gameObject.activeSelf);
		Assert.False(show.myCars[1].gameObject.activeSelf);
		// A frame of more than ten seconds moves the show on to the second car and turns the
		// camera; the yaw is compared to two decimal places.
		Host.Frame(10.5f);
		Assert.False(show.myCars[0].gameObject.activeSelf);
		Assert.True(show.myCars[1].gameObject.activeSelf);
		Assert.Equal(212, show.myCamera.eulerAngles.y, 2);
	}

	[Fact]
	public void RedLightFinesHundredAndWarnsForOneSecond()
	{
		GameData data = Scene.Data(new GameObject("Services"));
		data.AddMoney(300);
		RedTrafficText red = new GameObject("RedText", typeof(Text), typeof(RedTrafficText)).GetComponent<RedTrafficText>();
		// Running a red light takes 100 from the 300 and shows the warning, which a one-second
		// frame hides again.
		red.ShowRedPassed();
		Assert.Equal(200, data.totalmoney);
		Assert.True(red.GetComponent<Text>().enabled);
		Host.Frame(1);
		Assert.False(red.GetComponent<Text>().enabled);
	}

	[Fact]
	public void RewardedVideosGiveACoinOrMoneyWithAMessage()
	{
		GameData data = Scene.Data(new GameObject("Services"));
		new GameObject("VideoAds").AddComponent<VideoAdHandler>();
		MessageMenu message = MessageMenu();
		// The free-coin button adds one coin to the starting five at once, with no video played.
		new GameObject("FreeCoin").AddComponent<GetFreeCointButton>().OnPointerClick(null);
		Assert.Equal(6, data.totalCoins);

		WachtAdForMoneyButton button = new GameObject("AdForMoney").AddComponent<WachtAdForMoneyButton>();
		button.amount = 1500;
		button.disableTime = 2;
		button.OnPointerClick(null);
		Assert.Equal(1500, data.totalmoney);
		Assert.True(message.gameObject.activeSelf);
		// The amount is expected with a thousands separator, unlike the plain "$1000" of the
		// in-app purchase further down.
		Assert.Equal("You have received $1,500", message.text.text);
		// The button hides itself for disableTime seconds, so a two-second frame brings it back.
		Assert.False(button.gameObject.activeSelf);
		Host.Frame(2);
		Assert.True(button.gameObject.activeSelf);
	}

	[Fact]
	public void InterstitialShowsAPreloadedAdElseItsNoticeForOneSecond()
	{
		ChuckTest ads = new GameObject("Ads").AddComponent<ChuckTest>();
		ads.test = new GameObject("Notice");
		// A first frame lets ChuckTest start; the first ShowAd is then expected to use up the one
		// available interstitial, leaving the notice hidden.
		Host.Frame(0.02f);
		ads.ShowAd();
		Assert.False(ads.test.activeSelf);
		Assert.False(HeyzapHandler.Instance.IsInterstitialAvailable());

		// With no interstitial left, the notice is shown instead and hidden again after a
		// one-second frame.
		ads.ShowAd();
		Assert.True(ads.test.activeSelf);
		Host.Frame(1);
		Assert.False(ads.test.activeSelf);
	}

	[Fact]
	public void PurchaseUnpaidShowsTheStoreErrorAndPaidAddsCoinsOrMoneyAndRemovesAds()
	{
		GameData data = Scene.Data(new GameObject("Services"));
		MessageMenu message = MessageMenu();
		IAPManagers store = new GameObject("IAP").AddComponent<IAPManagers>();
		IAPCoinsProductButton coins = new GameObject("Coins").AddComponent<IAPCoinsProductButton>();
		coins.coins = 20;
		// Before answerPaid is set the purchase fails: the store error is shown and the coins stay
		// at the starting five.
		coins.OnPointerClick(null);
		Assert.Equal(WelbeVel.IAP.vg_IAPManagers.storeError, message.text.text);
		Assert.Equal(5, data.totalCoins);
		Assert.False(data.noAds);

		// A paid coin purchase adds its coins, sets the noAds preference and turns off ads on
		// LoadingScreen.instance.
		store.answerPaid = true;
		coins.OnPointerClick(null);
		Assert.Equal("You have received 20 rewind", message.text.text);
		Assert.Equal(25, data.totalCoins);
		Assert.Equal(1, PlayerPrefs.GetInt("noAds"));
		Assert.False(LoadingScreen.instance.EnableAd);

		IAPMoneyProductButton money = new GameObject("Money").AddComponent<IAPMoneyProductButton>();
		money.money = 1000;
		money.OnPointerClick(null);
		Assert.Equal("You have received $1000", message.text.text);
		Assert.Equal(1000, data.totalmoney);
	}

	[Fact]
	public void DisableHidesAndEnableShowsTheObject()
	{
		DisableOnFunction panel = new GameObject("Panel").AddComponent<DisableOnFunction>();
		panel.Disable();
		Assert.False(panel.gameObject.activeSelf);
		panel.Enable();
		Assert.True(panel.gameObject.activeSelf);
	}
}
