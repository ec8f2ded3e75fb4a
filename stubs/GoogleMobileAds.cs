// Stand-in for the Google Mobile Ads SDK's Api types (an ad SDK, not rebuilt): empty types, only so
// that the GoogleMobileAds.Common interfaces and WorldSelection's using compile. Nothing calls them.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdSize { }

    public enum AdPosition { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
