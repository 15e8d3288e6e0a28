namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Represents a reward.
    /// </summary>
    public class Reward : EventArgs
    {
        /// <summary>
        /// reward Item Name
        /// </summary>
        /// <value>The type.</value>
        public string Type { get; set; }

        /// <summary>
        /// Is the reward Amount
        /// </summary>
        /// <value>The amount.</value>
        public double Amount { get; set; }
    }
}
