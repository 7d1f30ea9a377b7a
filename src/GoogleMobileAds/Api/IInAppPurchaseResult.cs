namespace GoogleMobileAds.Api
{
    /// <summary>Represents an In App Purchase
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID string.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Lets the app know that the purchase logic was completed.
        /// </summary>
        void FinishPurchase();
    }
}
