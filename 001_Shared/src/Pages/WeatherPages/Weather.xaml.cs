/*
 * Code-behind for a weather page that hands most UI events to an AddressesViewModel taken from its
 * BindingContext. On appearing it logs an analytics event and, if a notification name was passed
 * in and the navigation stack has a first page, inserts a main flyout page beneath that page once.
 * Handlers store expanders in the view model the first time they are used and delete saved
 * locations. They also open a search SQL connection when the entry gains focus and close it when
 * focus leaves.
 */
using Analytics = Microsoft.AppCenter.Analytics.Analytics;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using System;
using System.Linq;
using Shared.FrameworkOverrides;
using Shared.Pages.WeatherPages.ViewModels;
using Shared.Pages.WeatherPages.Services;
using Shared.Pages.MainPage;
using Xamarin.CommunityToolkit.UI.Views;

namespace Shared.Pages.WeatherPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Weather : ContentPage
    {
        /// <summary>
        /// Empty means no notification; a non-empty value leads to one main-page insertion in
        /// OnAppearing.
        /// </summary>
        string RenderNotificationName = "";
        public Weather(string renderNotificationName= "")
        {
            InitializeComponent();
            RenderNotificationName = renderNotificationName;
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            Analytics.TrackEvent("Weather Opening");
            // An empty stack makes FirstOrDefault return null, so no insertion is tried.
            bool HasMainPage = Navigation.NavigationStack.FirstOrDefault() != null;
            if (!string.IsNullOrWhiteSpace(RenderNotificationName) && HasMainPage)
            {
                // open Mainpage if there's a notification to show and move it to second in the stack so it's below the notification
                NavigationDispatcher nav = new NavigationDispatcher(Navigation);
                nav.InsertPageBefore(new MainPageFlyout(""), Navigation.NavigationStack.First());
                // Inserted once; the page appearing again must not stack another main page beneath it.
                RenderNotificationName = "";
            }
        }

        #region events

        private void myBackButton_Clicked(object sender, EventArgs e)
        {
            // The base back handling runs before the pop, both on the main thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                base.OnBackButtonPressed();
                await new NavigationDispatcher(Navigation).PopAsync(true);
            });
        }

        private void DeleteWeatherLocation_Clicked(object sender, EventArgs e)
        {
            // Only a WeatherLocationInfo parameter triggers deletion; the service deletes first,
            // then the view model reloads its list.
            if ((sender as Button).CommandParameter is AddressesViewModel.WeatherLocationInfo wli)
            {
                AddressesService.DeleteWeatherLocation(wli);
                (BindingContext as AddressesViewModel).RefreshSavedWeatherLocations();
            }
        }

        private void SavedAddressesExpander_Tapped(object sender, EventArgs e)
        {
            // Only the first tapped expander is stored; later taps keep it.
            if ((BindingContext as AddressesViewModel).SavedAddressesExpander == null && sender is Expander editSavedAddressExpander)
                (BindingContext as AddressesViewModel).SavedAddressesExpander = editSavedAddressExpander;
        }

        /// <summary>
        /// Clearing the selection lets the same row be selected again.
        /// </summary>
        private void SetSelectedToNull_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            (sender as ListView).SelectedItem = null;
        }

        private void UnitGroupIcon_Clicked(object sender, EventArgs e)
        {
            UnitGroupPicker.Focus();
        }

        private void AddWeatherLocation_Completed(object sender, EventArgs e)
        {
            (BindingContext as AddressesViewModel).AddWeatherLocation_Completed(sender, e);
        }

        private void Entry_Focused(object sender, FocusEventArgs e)
        {
            // The expander is expected two parents above the entry.
            if ((BindingContext as AddressesViewModel).AddWeatherLocationExpander == null && (sender as Entry)?.Parent?.Parent is Expander AddWeatherLocationExpander)
                (BindingContext as AddressesViewModel).AddWeatherLocationExpander = AddWeatherLocationExpander;
            (BindingContext as AddressesViewModel).PrepSqlConnection();
        }

        /// <summary>
        /// The close is not awaited; each focus reopens via PrepSqlConnection.
        /// </summary>
        private void Entry_Unfocused(object sender, FocusEventArgs e)
        {
            (BindingContext as AddressesViewModel).AddressSearchSqlConnection.CloseAsync();
        }
        #endregion
    }
}
