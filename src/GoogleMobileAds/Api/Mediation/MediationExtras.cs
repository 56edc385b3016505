using System.Collections.Generic;

namespace GoogleMobileAds.Api.Mediation
{
    // An ad network extras to be attached as a mediation extra or mediation server extra.
    public abstract class MediationExtras
    {
        // Returns the name of Android mediation extra builder class
        public abstract string AndroidMediationExtraBuilderClassName { get; }
        // Returns the name of IOS mediation extra builder class
        public abstract string IOSMediationExtraBuilderClassName { get; }

        /// <summary>
        /// Extras starts as an empty dictionary, so entries can be added without a null check. Only
        /// subclasses can replace it, because the setter is protected.
        /// </summary>
        public MediationExtras()
        {
            Extras = new Dictionary<string, string>();
        }

        // A map of arbitrary extra parameters that mediation adapters or mediation
        // servers may use.
        public Dictionary<string, string> Extras { get; protected set; }
    }
}
