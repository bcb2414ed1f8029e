// Stand-in for the SOOMLA store plug-in: store billing can't be had here, so nothing is ever paid.
// A purchase is answered unpaid on a later frame; only a test's own call of
// StoreEvents.OnItemPurchased stands for a paid one.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion ();

		VirtualCurrency[] GetCurrencies ();

		VirtualGood[] GetGoods ();

		VirtualCurrencyPack[] GetCurrencyPacks ();

		VirtualCategory[] GetCategories ();
	}

	public class PurchaseWithMarket
	{
		public PurchaseWithMarket (string productId, double price)
		{
		}
	}

	public class VirtualCurrency
	{
		public VirtualCurrency (string name, string description, string itemId)
		{
		}
	}

	public class VirtualCategory
	{
	}

	public abstract class PurchasableVirtualItem
	{
		public readonly string ItemId;

		protected PurchasableVirtualItem (string itemId)
		{
			ItemId = itemId;
		}
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood (string itemId) : base (itemId)
		{
		}
	}

	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG (string name, string description, string itemId, PurchaseWithMarket purchaseType) : base (itemId)
		{
		}
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public VirtualCurrencyPack (string name, string description, string itemId, int currencyAmount, string currencyItemId,
			PurchaseWithMarket purchaseType) : base (itemId)
		{
		}
	}

	public static class StoreEvents
	{
		public static Action<string> OnUnexpectedErrorInStore;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;
		public static Action OnRestoreTransactionsStarted;
		public static Action<bool> OnRestoreTransactionsFinished;
		public static Action OnSoomlaStoreInitialized;
	}

	public static class SoomlaStore
	{
		internal static readonly Dictionary<string, PurchasableVirtualItem> items = new Dictionary<string, PurchasableVirtualItem> ();

		/// <summary>
		/// Keeps the items that can be bought.
		/// </summary>
		public static void Initialize (IStoreAssets assets)
		{
			foreach (VirtualGood good in assets.GetGoods ()) {
				items[good.ItemId] = good;
			}
			foreach (VirtualCurrencyPack pack in assets.GetCurrencyPacks ()) {
				items[pack.ItemId] = pack;
			}
			StoreEvents.OnSoomlaStoreInitialized?.Invoke ();
		}
	}

	public static class StoreInventory
	{
		/// <summary>
		/// The market's answer comes on the next frame, never inside this call: cancelled for a known
		/// item, an error for an unknown id.
		/// </summary>
		public static void BuyItem (string itemId)
		{
			new GameObject ("MarketAnswer").AddComponent<MarketAnswer> ().itemId = itemId;
		}

		public static int GetItemBalance (string itemId)
		{
			return 0;
		}
	}

	class MarketAnswer : MonoBehaviour
	{
		internal string itemId;

		void Update ()
		{
			Destroy (gameObject, 0f);
			PurchasableVirtualItem item;
			if (SoomlaStore.items.TryGetValue (itemId, out item)) {
				StoreEvents.OnMarketPurchaseCancelled?.Invoke (item);
			} else {
				StoreEvents.OnUnexpectedErrorInStore?.Invoke ("No item with the id " + itemId);
			}
		}
	}
}
