// Stand-in for the Prime31 Google Play billing plugin. It answers unpaid: queryInventory reports no
// owned purchase and purchaseProduct fails, unless a test's own call has put the product in TestPaid.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;

		public override string ToString() => "purchase " + productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;

		public override string ToString() => "sku " + productId;
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;

		internal static void Clear()
		{
			purchaseSucceededEvent = null;
			purchaseFailedEvent = null;
			queryInventorySucceededEvent = null;
			queryInventoryFailedEvent = null;
		}

		internal static void Succeeded(GooglePurchase purchase) => purchaseSucceededEvent?.Invoke(purchase);

		internal static void Failed(string error, int code) => purchaseFailedEvent?.Invoke(error, code);

		internal static void Inventory(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) => queryInventorySucceededEvent?.Invoke(purchases, skus);
	}

	public static class GoogleIAB
	{
		/// <summary>Products paid for: only a test adds to it.</summary>
		public static readonly HashSet<string> TestPaid = new HashSet<string>();

		internal static void Reset()
		{
			TestPaid.Clear();
			GoogleIABManager.Clear();
		}

		/// <summary>
		/// Ignores the public key and only writes a line, unlike the plugin, which uses the key to
		/// set up Google Play billing.
		/// </summary>
		public static void init(string publicKey) => Debug.Log("GoogleIAB: billing set up");

		public static void queryInventory(string[] skus)
		{
			GoogleIABManager.Inventory(skus.Where(TestPaid.Contains).Select(s => new GooglePurchase { productId = s }).ToList(),
				skus.Select(s => new GoogleSkuInfo { productId = s }).ToList());
		}

		public static void purchaseProduct(string sku)
		{
			if (TestPaid.Contains(sku))
			{
				Debug.Log("GoogleIAB: purchased " + sku);
				GoogleIABManager.Succeeded(new GooglePurchase { productId = sku });
				return;
			}
			Debug.Log("GoogleIAB: purchase of " + sku + " failed, not paid");
			GoogleIABManager.Failed("not paid", 1);
		}
	}

	public static class Utils
	{
		public static void logObject(object obj) => Debug.Log(obj is IEnumerable<object> list ? "[" + string.Join(", ", list) + "]" : obj);
	}
}
