using System;

namespace GoogleMobileAds.Api
{
    /// <summary>Built-in processor for billing system events.</summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        // The Android public key, used for purchase verification.
        string AndroidPublicKey { get; }

        // Called after an in app purchase.
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        // Checks whether a purchase of the given SKU is valid.
        bool IsValidPurchase(String sku);
    }
}
