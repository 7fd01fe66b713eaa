// Plain stand-in for the Prime31 Google Play billing plugin, which is not rebuilt. Every purchase
// answers unpaid: purchaseFailedEvent, with one printed line. Only a test's own call to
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
        public static event Action<string> purchaseFailedEvent;

        internal static void Fail(string reason)
        {
            Console.WriteLine("GoogleIAB: " + reason);
            if (purchaseFailedEvent != null) purchaseFailedEvent(reason);
        }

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

        public static void purchaseProduct(string sku) { GoogleIABManager.Fail("purchase of " + sku + " failed: unpaid"); }
    }
}
