// Stand-in for the Google Play in-app billing plugin (namespace Prime31). Nothing can be paid here:
// it answers on the next frame, every purchase fails and no purchase is owned. Only a test's own
// call raises a purchase success (GoogleIABManager.purchaseSucceeded).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;

		public override string ToString() => productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;

		public override string ToString() => productId;
	}

	public static class GoogleIAB
	{
		// What the game asked of billing, in order.
		public static readonly List<string> requests = new List<string>();

		public static void init(string publicKey) => Debug.Log("billing: init");

		public static void queryInventory(string[] skus)
		{
			requests.Add("queryInventory");
			Host.NextFrame(() => GoogleIABManager.queryInventorySucceeded(new List<GooglePurchase>(), skus.Select(sku => new GoogleSkuInfo { productId = sku }).ToList()));
		}

		public static void purchaseProduct(string sku, string developerPayload)
		{
			requests.Add("purchaseProduct " + sku);
			Debug.Log("billing: purchase of " + sku + " unpaid");
			Host.NextFrame(() => GoogleIABManager.purchaseFailed("unpaid: billing is not available", 3));
		}
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
#pragma warning disable CS0067 // never raised: the inventory query always answers here
		public static event Action<string> queryInventoryFailedEvent;
#pragma warning restore CS0067

		internal static void queryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) => queryInventorySucceededEvent?.Invoke(purchases, skus);

		internal static void purchaseFailed(string error, int response) => purchaseFailedEvent?.Invoke(error, response);

		public static void purchaseSucceeded(GooglePurchase purchase) => purchaseSucceededEvent?.Invoke(purchase);
	}

	public static class Utils
	{
		public static void logObject(object obj) => Debug.Log(obj is IEnumerable list ? string.Join(", ", list.Cast<object>()) : obj);
	}
}
