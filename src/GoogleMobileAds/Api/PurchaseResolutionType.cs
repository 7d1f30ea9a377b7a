/*
 * The four outcomes that can be passed to ICustomInAppPurchase.RecordResolution.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }

}
