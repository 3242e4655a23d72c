/*
 * When clicked, plays a video ad; its completion callback hides this button, adds amount money and
 * opens a message menu reporting the sum.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using WelbeVel;
using WelbeVel.Menus;

public class WachtAdForMoneyButton : MonoBehaviour, IPointerClickHandler
{
	[MenuName]
	public int AddMoneyMessage;

	public int amount = 500;
	public float disableTime = 1000;

	public void OnPointerClick(PointerEventData eventData)
	{
		VideoAdHandler.instance.ShowAdvertisement(() =>
			{
				gameObject.SetActive(false);
				GameData.instance.AddMoney(amount);
				MessageMenu menu = MenuManager.instance.OpenMenu(AddMoneyMessage, false, true).menu.GetComponent<MessageMenu>();
				menu.message = "You have received $" + UtilityFunctions.ConvertToMoney(amount);
				// Invoke counts in seconds, so the default disableTime of 1000 keeps the button
				// hidden for 1000 seconds.
				Invoke("enableButton", disableTime);
			});
	}

	private void enableButton()
	{
		gameObject.SetActive(true);
	}
}
