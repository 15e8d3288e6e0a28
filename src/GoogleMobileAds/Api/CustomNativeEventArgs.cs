namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Represents an event when a click or impression occurs on a CustomNativeTemplateAd 
    /// </summary>
    public class CustomNativeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the native ad received.
        /// </summary>
        /// <value>The ad.</value>
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
