namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumerates the gender of the Mobile Ads SDK user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown and unspeciified gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female = 2,
    }

    /// <summary>
    /// Sets the position for a given banner.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Places the banner at the top of the device screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Places the banner at the bottom of the device screen.
        /// </summary>
        Bottom = 1,
    }
}
