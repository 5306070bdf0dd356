namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum specifying where the ad will display.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Values are implicit, from 0 to 5 in this order, so reordering changes what a stored
        /// value means.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    };

    /// <summary>
    /// Enum specifying user gender for <see cref="GoogleMobileAds.Api.AdRequest"/>.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown comes first, so it is the default value of 0.
        /// </summary>
        Unknown,
        Male,
        Female
    };
}
