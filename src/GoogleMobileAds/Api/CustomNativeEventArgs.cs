using System;

namespace GoogleMobileAds.Api
{
    // Native ad's event arguments.
    public class CustomNativeEventArgs : EventArgs
    {
        // Gets the native ad.
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
