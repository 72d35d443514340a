namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the possible positions of an ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Anchor points used when placing a banner on screen.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
