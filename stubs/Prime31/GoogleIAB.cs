// Plain stand-in for the Prime31 Google Play billing plugin, which is not rebuilt. Every purchase
// answers unpaid: one printed line, and no purchase event. Only a test's own call to
// GoogleIABManager.TestPurchaseSucceeded raises purchaseSucceededEvent.
using System;

namespace Prime31
{
    public class GooglePurchase
    {
        public string productId;
    }

    public static class GoogleIABManager
    {
        public static event Action<GooglePurchase> purchaseSucceededEvent;
        /// <summary>Tests only: answers a purchase as paid.</summary>
        public static void TestPurchaseSucceeded(string productId)
        {
            if (purchaseSucceededEvent != null) purchaseSucceededEvent(new GooglePurchase { productId = productId });
        }
    }

    public static class GoogleIAB
    {
        public static void init(string publicKey) { Console.WriteLine("GoogleIAB.init: billing stand-in"); }

        public static void queryInventory(string[] skus) { Console.WriteLine("GoogleIAB.queryInventory " + string.Join(",", skus)); }

        public static void purchaseProduct(string sku) { Console.WriteLine("GoogleIAB: purchase of " + sku + " failed: unpaid"); }
    }
}
