namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender should match those of the Mobile Ads SDK. See AdRequest.setGender().
    /// https://developers.google.com/android/reference/com/google/android/gms/ads/AdRequest.html#setGender(int)
    /// https://developers.google.com/android/reference/com/google/android/gms/ads/AdRequest.html#GENDER_FEMALE
    /// https://developers.google.com/android/reference/com/google/android/gms/ads/AdRequest.html#GENDER_MALE
    /// https://developers.google.com/android/reference/com/google/android/gms/ads/AdRequest.html#GENDER_UNKNOWN
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Values mirror the Mobile Ads SDK gender constants and are passed as these integers, so
        /// Unknown must stay 0 and the default for an unset field; changing any number would send a
        /// different gender.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
