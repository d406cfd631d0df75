/*
 * Builds a horizontally scrolling list of hourly forecast items, bound to the page's data context
 * and wrapped in a stack layout for the caller to place.
 */
using Xamarin.Forms;

namespace Shared.Pages.WeatherPages
{
    public partial class Weather : ContentPage
    {
        private object LoadHourlyForecastLayout()
        {
            var hoursLayout = new GridItemsLayout(ItemsLayoutOrientation.Horizontal)
            {
                HorizontalItemSpacing = 10d
            };

            // MeasureFirstItem sizes every item from the first one measured, so hourly cells
            // should share dimensions.
            var hoursView = new CollectionView
            {
                ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Always
            };
            // Both bindings resolve against the inherited BindingContext, which must expose
            // "Hours" and "HourlyPanalHight".
            hoursView.SetBinding(ItemsView.ItemsSourceProperty, "Hours");
            hoursView.SetBinding(VisualElement.HeightRequestProperty, "HourlyPanalHight");
            hoursView.ItemsLayout = hoursLayout;
            hoursView.ItemTemplate = HourlyForecastTemplate;

            var weatherBackgroundLayout = new StackLayout();
            weatherBackgroundLayout.Children.Add(hoursView);
            // Returned as object, so callers cast it before use.
            return weatherBackgroundLayout;
        }
    }
}
