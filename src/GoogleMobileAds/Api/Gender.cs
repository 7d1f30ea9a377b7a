namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The gender of the user an ad is requested for.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0 and so is the value of an unset field.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
