namespace Shared.Pages.WeatherPages.ViewModels
{
    /// <summary>
    /// A place the weather is shown for: an address search match, and once picked a saved location.
    /// </summary>
    public class WeatherLocation
    {
        public string MainText { get; set; }
        public string SecondaryText { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public string Description => MainText + " " + SecondaryText;
    }
}
