using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The type of native ad.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// CustomTemplate is the only type, so it is also the default value.
        /// </summary>
        CustomTemplate
    }
}
