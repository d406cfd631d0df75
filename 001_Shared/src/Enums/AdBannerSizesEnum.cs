namespace Shared.Enums
{
    /// <summary>
    /// Ad sizes an AdBanner can request.
    /// </summary>
    public enum AdBannerSizesEnum
    {
        Standardbanner,
        LargeBanner,
        MediumRectangle
    }
}
