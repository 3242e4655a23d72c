// Plain stand-in for the in-app purchase service. The store answers unpaid, with its error text; only
// a test's own call (answerPaid, visible to the tests alone) makes it answer paid.
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;

[assembly: InternalsVisibleTo("tests")]

namespace WelbeVel.IAP
{
	public class vg_IAPManagers : Singleton<vg_IAPManagers>
	{
		public class IAPProduct
		{
			public string id;
		}

		public const string storeError = "The store is not available.";
		internal bool answerPaid;
		Action<IAPProduct> delivery;

		public void BuyProduct(IAPProduct product, Action<IAPProduct> onPurchased)
		{
			delivery = onPurchased;
			if (answerPaid)
			{
				ProductPurchase(product);
			}
			else
			{
				FailPurchaseProduct(storeError, product);
			}
		}

		protected virtual void FailPurchaseProduct(string errorMessage, IAPProduct product)
		{
			Debug.LogWarning(errorMessage);
		}

		protected virtual void ProductPurchase(IAPProduct product)
		{
			delivery(product);
		}
	}

	public class vg_IAPProductButton : MonoBehaviour, IPointerClickHandler
	{
		public vg_IAPManagers.IAPProduct product;

		protected virtual void Awake()
		{
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			vg_IAPManagers.instance.BuyProduct(product, ProductPurchase);
		}

		protected virtual void ProductPurchase(vg_IAPManagers.IAPProduct product)
		{
		}
	}
}
