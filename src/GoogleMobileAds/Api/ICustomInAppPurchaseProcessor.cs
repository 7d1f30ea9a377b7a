namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This interface should be implemented by custom in app purchase processors.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes an in app purchase.
        /// </summary>
        /// <param name="purchase">The purchase to process.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
