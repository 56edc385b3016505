using System;

namespace GoogleMobileAds.Api
{
    // The event arguments passed when a banner ad or an interstitial ad fails to
    // load.
    public class AdFailedToLoadEventArgs : EventArgs
    {
        // Gets the error message as a string (in English) describing the ad error.
        public string Message { get; set; }
    }
}
