namespace GoogleMobileAds.Api
{
    // Specifying the visual position of an AdView on a user's screen.
    public enum AdPosition
    {
        /// <summary>
        /// Explicit values fix each position's integer whatever the declaration order.
        /// </summary>
        Top = 0,
        Bottom = 1
    }
}
