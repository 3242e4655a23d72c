using UnityEngine;

public class ShopItem : MonoBehaviour
{
	public GameObject car;
}
