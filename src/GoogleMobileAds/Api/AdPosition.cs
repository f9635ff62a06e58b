namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This enumerates screen locations at which you may display your banner during programmatic
    /// creation.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The explicit integer values are part of the contract; reordering or renumbering shifts
        /// every stored or passed position.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5
    }
}
