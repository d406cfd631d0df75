namespace Shared.Enums
{
    /// <summary>
    /// Where an AdBanner sits, so the platform can pick its ad unit.
    /// </summary>
    public enum AdBannerTypesEnum
    {
        WeatherDays,
        WeatherHours
    }
}
