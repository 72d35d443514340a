namespace GoogleMobileAds.Api
{
    // Represents an ad targeting gender.
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first member, so it is the default value of the enum.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
