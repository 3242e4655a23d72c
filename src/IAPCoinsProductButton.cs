/*
 * Shop button for a coin pack. It shows its coin count on the label at Awake. On a successful
 * purchase it opens the configured message menu and adds the coins through the totalCoins setter,
 * which persists them and notifies listeners.
 */
using UnityEngine;
using WelbeVel;
using WelbeVel.IAP;
using WelbeVel.Menus;
using UnityEngine.UI;

public class IAPCoinsProductButton : vg_IAPProductButton
{

	[MenuName]
	public int productPurchaseMessage;
	public int coins;

	public Text coinsText;

	protected override void Awake ()
	{
		base.Awake ();
		if (coinsText != null) {
			coinsText.text = coins.ToString ();
		}
	}

	protected override void ProductPurchase (vg_IAPManagers.IAPProduct product)
	{
		MessageMenu menu = MenuManager.instance.OpenMenu (productPurchaseMessage, false, false).menu.GetComponent<MessageMenu> ();
		menu.text.text = "You have received " + coins + " rewind";
		GameData.instance.totalCoins += coins;
	}

}
