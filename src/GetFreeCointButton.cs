/*
 * Clicking shows a video ad, and the ad handler's callback adds one coin.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using WelbeVel;

public class GetFreeCointButton : MonoBehaviour,IPointerClickHandler
{

	public void OnPointerClick (PointerEventData eventData)
	{
		Singleton<VideoAdHandler>.instance.ShowAdvertisement (() => {
			Singleton<GameData>.instance.totalCoins++;
		});
	}
}
