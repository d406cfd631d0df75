using Shared.Pages.WeatherPages.ViewModels;

namespace Shared.AppData
{
    /// <summary>
    /// Data the app's pages share while it runs.
    /// </summary>
    public static class Appdata
    {
        static AddressesViewModel weatherViewModel;

        /// <summary>
        /// The Weather page's view model: one for each run of the app, made when first asked for.
        /// </summary>
        public static AddressesViewModel WeatherViewModel
        {
            get
            {
                if (weatherViewModel == null)
                    weatherViewModel = new AddressesViewModel();
                return weatherViewModel;
            }
        }
    }
}
