/*
 * Builds the Weather page's address-search area in code and wires it to the page's event handlers
 * and to named properties on its binding context. __InitComponentRuntime loads the page XAML and
 * picks up three named controls. LoadAddressSearchTemplate lays out a two-row grid. The top row is
 * an expander whose header holds the search entry and a busy indicator, and whose content, the
 * list of matched places, comes from LoadSearchListTemplate. The bottom row is a list of saved
 * locations.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using iOSSpecific = Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Shared.Pages.WeatherPages
{
    public partial class Weather : ContentPage
    {
        private void __InitComponentRuntime()
        {
            // The XAML must be loaded first, since the FindByName lookups below search the name
            // scope that loading creates.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::Shared.Pages.WeatherPages.Weather));
            myBackButton = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>(this, "myBackButton");
            UnitGroupPicker = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Picker>(this, "UnitGroupPicker");
            WeatherForecastList = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(this, "WeatherForecastList");
        }

        /// <summary>
        /// Returns object with no parameters so it fits the Func&lt;object&gt; shape a DataTemplate
        /// takes. Row 0 sizes to the expander, and row 1 takes all remaining height for the saved
        /// locations.
        /// </summary>
        private object LoadAddressSearchTemplate()
        {
            var layout = new StackLayout();

            var grid = new Grid { VerticalOptions = LayoutOptions.StartAndExpand };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            var expander = new Xamarin.CommunityToolkit.UI.Views.Expander();
            Grid.SetRow(expander, 0);
            // The expander opens and closes with the AddressSearchIsExpanded value on the binding
            // context.
            expander.SetBinding(Xamarin.CommunityToolkit.UI.Views.Expander.IsExpandedProperty, "AddressSearchIsExpanded");
            expander.VerticalOptions = LayoutOptions.FillAndExpand;

            var header = new StackLayout { Orientation = StackOrientation.Horizontal };

            var entry = new Entry
            {
                Placeholder = "Enter new Zipcode or City",
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            entry.Completed += AddWeatherLocation_Completed;
            entry.SetBinding(Entry.TextProperty, "AddWeatherLocationText");
            entry.Focused += Entry_Focused;
            entry.Unfocused += Entry_Unfocused;
            entry.ReturnType = ReturnType.Search;
            header.Children.Add(entry);

            var activityIndicator = new ActivityIndicator();
            // The spinner is always running, so only the MySqlStatementRunning binding decides
            // whether it is seen.
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, "MySqlStatementRunning");
            activityIndicator.IsRunning = true;
            activityIndicator.WidthRequest = 20d;
            header.Children.Add(activityIndicator);

            expander.Header = header;
            // Passing the method itself, not its result, lets the expander call it to build the
            // search list when it creates its content.
            expander.ContentTemplate = new DataTemplate(LoadSearchListTemplate);
            grid.Children.Add(expander);

            var savedLocations = new StackLayout();
            Grid.SetRow(savedLocations, 1);
            // The saved-locations block shows only while ShowSavedAddresses is true, and its
            // bottom margin is 15.
            savedLocations.SetBinding(VisualElement.IsVisibleProperty, "ShowSavedAddresses");
            savedLocations.Margin = new Thickness(0d, 0d, 0d, 15d);

            var savedTitle = new Label
            {
                Text = "Saved Locations",
                TextDecorations = TextDecorations.Underline,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.Black
            };
            savedLocations.Children.Add(savedTitle);

            var savedList = new ListView { VerticalOptions = LayoutOptions.FillAndExpand };
            savedList.SetBinding(ListView.ItemsSourceProperty, "SavedWeatherLocations");
            savedList.HasUnevenRows = true;
            savedList.SeparatorVisibility = SeparatorVisibility.None;
            // This is an iOS platform-specific attached property, so it changes only the iOS
            // rendering.
            savedList.SetValue(iOSSpecific.ListView.SeparatorStyleProperty, iOSSpecific.SeparatorStyle.FullWidth);
            // The same handler is attached to both lists; it resets the
            // selection to null so the same row can be tapped again.
            savedList.ItemSelected += SetSelectedToNull_ItemSelected;
            savedList.ItemTemplate = CreateSavedWeatherLocationTemplate();
            savedLocations.Children.Add(savedList);

            grid.Children.Add(savedLocations);
            layout.Children.Add(grid);
            return layout;
        }

        /// <summary>
        /// Builds the list of matched places that fills the expander. Its rows come from the Places
        /// collection, and the selected row is bound two-way to PlaceSelected.
        /// </summary>
        private object LoadSearchListTemplate()
        {
            var searchList = new ListView { StyleId = "SearchList" };
            searchList.VerticalOptions = LayoutOptions.FillAndExpand;
            searchList.SetBinding(ListView.SelectedItemProperty, "PlaceSelected", BindingMode.TwoWay);
            searchList.SetBinding(ListView.ItemsSourceProperty, "Places");
            searchList.HasUnevenRows = true;
            searchList.SeparatorVisibility = SeparatorVisibility.None;
            searchList.SetValue(iOSSpecific.ListView.SeparatorStyleProperty, iOSSpecific.SeparatorStyle.FullWidth);
            searchList.ItemSelected += SetSelectedToNull_ItemSelected;
            // The currentPlaceMatchDataTemplate field is read each time this method runs, so it
            // needs to be assigned before the expander builds its content.
            searchList.ItemTemplate = currentPlaceMatchDataTemplate;
            return searchList;
        }
    }
}
