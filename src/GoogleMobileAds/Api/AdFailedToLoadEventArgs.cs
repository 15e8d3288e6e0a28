namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Represents an event where an ad has failed to load.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the message containing details of ad failure.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }
    }
}
