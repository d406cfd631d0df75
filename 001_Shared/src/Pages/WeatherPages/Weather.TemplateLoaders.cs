using Xamarin.Forms;

namespace Shared.Pages.WeatherPages
{
    /// <summary>
    /// The named views and the loaders of the page's templates.
    /// </summary>
    public partial class Weather : ContentPage
    {
        private Button myBackButton;
        private Picker UnitGroupPicker;
        private StackLayout WeatherForecastList;

        /// <summary>
        /// Loads the saved-addresses expander's content: the address search.
        /// </summary>
        private sealed class SavedAddressesTemplateLoader
        {
            internal object[] parentValues;
            internal Weather root;

            internal object LoadDataTemplate() => root.LoadAddressSearchTemplate();
        }

        /// <summary>
        /// Loads one day card; parentValues are the elements above it, innermost first.
        /// </summary>
        private sealed partial class DaysWeatherTemplateLoader
        {
            internal object[] parentValues;
            internal Weather root;
        }

        /// <summary>
        /// Loads a day's Hourly expander content: the hours strip.
        /// </summary>
        private sealed class HourlyForecastTemplateLoader
        {
            internal object[] parentValues;
            internal Weather root;

            internal object LoadDataTemplate() => root.LoadHourlyForecastLayout();
        }
    }
}
