// Stand-in for the Prime31 Google Play billing plug-in, which cannot be had here. Nothing is ever
// paid: a purchase always answers unpaid through InAppIntegration.InAppFailedEvent.
namespace Prime31
{
    public static class GoogleIAB
    {
        public static void init(string publicKey) { }

        // Owns nothing, so no product is reported back.
        public static void queryInventory(string[] skus) { }

        public static void purchaseProduct(string productId)
        {
            InAppIntegration.SharedInstance.InAppFailedEvent();
        }

        public static void consumeProduct(string productId)
        {
            InAppIntegration.SharedInstance.consumePurchaseSucceededEvent(productId);
        }
    }
}
