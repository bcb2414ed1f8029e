using UnityEngine;
using Soomla.Store;

namespace Soomla.AssetsExample
{
    /// <summary>
    /// This class defines our game's economy, which includes virtual goods,
    /// virtual currencies, virtual currency packs, and virtual categories
    /// </summary>
    public class MyIAPAssets : IStoreAssets
    {
        /// <summary>
        /// see parent.
        /// </summary>
        public int GetVersion()
        {
            // SOOMLA reads this as the version of the asset definitions below.
            return 0;
        }

        /// <summary>
        /// see parent.
        /// </summary>
        public VirtualCurrency[] GetCurrencies()
        {
            // The one currency; every pack below credits it through the item id "$".
            return new VirtualCurrency[] { COIN_CURRENCY };
        }

        /// <summary>
        /// see parent.
        /// </summary>
        public VirtualGood[] GetGoods()
        {
            // Only the ad removal is sold as a good; categories stay empty.
            return new VirtualGood[] { NO_ADDS };
        }


        /// <summary>
        /// see parent.
        /// </summary>
        public VirtualCurrencyPack[] GetCurrencyPacks()
        {
            // The order here is the order the packs are handed to SOOMLA.
            return new VirtualCurrencyPack[] { ONE_THOUSAND_COINS_PACK,  
                TEN_THOUSAND_COINS_PACK, TWENTY_FIVE_THOUSAND_COINS_PACK, FIFTY_THOUSAND_COINS_PACK 
                 };
        }

        /// <summary>
        /// see parent.
        /// </summary>
        public VirtualCategory[] GetCategories()
        {
            return new VirtualCategory[] { };
        }

        /** Virtual Currencies */

        public static VirtualCurrency COIN_CURRENCY = new VirtualCurrency(
		    "diamonds",							// name
		    "",									// description
		    "$"									// item id
	    );


        /** Virtual Currency Packs */
        public static VirtualCurrencyPack ONE_THOUSAND_COINS_PACK = new VirtualCurrencyPack(
               "1000 Diamonds",					// name
               "A Pack Of One Thousand Diamonds",	// description
               "diamond_1000",					// item id
               1000,								// number of currencies in the pack
               "$",								// the currency associated with this pack
               new PurchaseWithMarket(MyIAPAssets.ONE_THOUSAND_COINS, 0.99)
           );

        /// <summary>
        /// Each pack adds its amount to the "$" currency when the market purchase succeeds; the
        /// price is the market price passed to SOOMLA.
        /// </summary>
        public static VirtualCurrencyPack TEN_THOUSAND_COINS_PACK = new VirtualCurrencyPack(
                "1000 Diamonds",					// name
                "A Pack Of Ten Thousand Diamonds",	// description
                "diamond_10000",					// item id
                10000,								// number of currencies in the pack
                "$",								// the currency associated with this pack
                new PurchaseWithMarket(MyIAPAssets.TEN_THOUSAND_COINS, 4.99)
            );


        /// <summary>
        /// The product id in PurchaseWithMarket must match the one registered in the app store, not
        /// the SOOMLA item id.
        /// </summary>
        public static VirtualCurrencyPack TWENTY_FIVE_THOUSAND_COINS_PACK = new VirtualCurrencyPack(
                "25000 Diamonds",					// name
                "A Pack Of TwentyFive Thousand Diamonds",	// description
                "diamond_25000",					// item id
                25000,								// number of currencies in the pack
                "$",								// the currency associated with this pack
                new PurchaseWithMarket(MyIAPAssets.TWENTY_FIVE_THOUSAND_COINS, 5.99)
            );


        /// <summary>
        /// The item id "coin_50000" and the product id "50000_coins" are separate identifiers and
        /// need not share a pattern.
        /// </summary>
        public static VirtualCurrencyPack FIFTY_THOUSAND_COINS_PACK = new VirtualCurrencyPack(
                "50000 Diamonds",					// name
                "A Pack Of Fifty Thousand Diamonds",	// description
                "coin_50000",					// item id
                50000,								// number of currencies in the pack
                "$",								// the currency associated with this pack
                new PurchaseWithMarket(MyIAPAssets.FIFTY_THOUSAND_COINS, 7.99)
            );

        /** Virtual Goods */


        public static VirtualGood NO_ADDS = new LifetimeVG(
            "Remove Adds",      // name
            "Never Shown Adds",   // description
            "no_adds",        // item id
            new PurchaseWithMarket(NO_ADDS_PRODUCT_ID, 4.99)
        );


        /** Market Items */
        public const string COIN_CURRENCY_ITEM_ID = "$";
        /// <summary>
        /// Store product ids; changing one breaks purchases of already-registered products.
        /// </summary>
        public const string ONE_THOUSAND_COINS = "1000_coins";
        public const string TEN_THOUSAND_COINS = "10000_coins";
	    public const string TWENTY_FIVE_THOUSAND_COINS = "25000_coin";
	    public const string FIFTY_THOUSAND_COINS = "50000_coins";
        /// <summary>
        /// A LifetimeVG like NO_ADDS is owned once and stays owned, so it is bought only once.
        /// </summary>
        public const string NO_ADDS_PRODUCT_ID = "remove_ads";

    }
}
