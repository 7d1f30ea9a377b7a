// Stand-in for the Google Mobile Ads SDK types that src/GoogleMobileAds/Common names: types only, no ads.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize { }

    public class AdRequest { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
