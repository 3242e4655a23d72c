/*
 * Extends the base IAP manager. A failed purchase opens a message menu showing the error text. A
 * successful purchase turns off ads, disables the loading screen's ad and saves all game data.
 */
using UnityEngine;
using WelbeVel.IAP;
using WelbeVel;
using WelbeVel.Menus;

public class IAPManagers : vg_IAPManagers
{

	[MenuName]
	public int failPurchaseMenu;

	protected override void FailPurchaseProduct (string errorMessage, IAPProduct product)
	{
		base.FailPurchaseProduct (errorMessage, product);
		MessageMenu msg = MenuManager.instance.OpenMenu (failPurchaseMenu, false, true).menu.GetComponent<MessageMenu> ();
		msg.text.text = errorMessage;
	}

	protected override void ProductPurchase (IAPProduct product)
	{
		base.ProductPurchase (product);
		GameData.instance.noAds = true;
		LoadingScreen.instance.EnableAd = false;
		// Save writes noAds to PlayerPrefs, so the ad-free state survives a restart.
		GameData.instance.Save ();
	}

}
