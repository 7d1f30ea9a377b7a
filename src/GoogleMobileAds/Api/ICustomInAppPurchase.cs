namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a custom in app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID string.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution for this product ID.
        /// </summary>
        /// <param name="resolution">The PurchaseResolutionType</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }

}
