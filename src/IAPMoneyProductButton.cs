/*
 * Shop button for a money pack. It writes the amount into its label at Awake. When the purchase
 * succeeds it shows the message menu and credits the money with AddMoney, which clamps, persists
 * and notifies.
 */
using WelbeVel.IAP;
using WelbeVel;
using WelbeVel.Menus;
using UnityEngine.UI;

public class IAPMoneyProductButton : vg_IAPProductButton
{

	[MenuName]
	public int productPurchaseMessage;
	public int money;

	public Text moneyText;


	protected override void Awake ()
	{
		base.Awake ();
		if (moneyText != null) {
			moneyText.text = money.ToString ();
		}
	}

	protected override void ProductPurchase (vg_IAPManagers.IAPProduct product)
	{
		MessageMenu menu = MenuManager.instance.OpenMenu (productPurchaseMessage, false, false).menu.GetComponent<MessageMenu> ();
		menu.text.text = "You have received $" + money;
		GameData.instance.AddMoney (money);
	}

}
