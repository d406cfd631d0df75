using MySqlConnector;
using Shared.Pages.WeatherPages.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Crashes = Microsoft.AppCenter.Crashes.Crashes;

namespace Shared.Pages.WeatherPages.ViewModels
{
    /// <summary>
    /// The Weather page's state: the current location's weather, the saved locations and the
    /// address search.
    /// </summary>
    public class AddressesViewModel : INotifyPropertyChanged
    {
        bool showWeatherResults, savedAddressesIsExpanded, addressSearchIsExpanded, mySqlStatementRunning;
        string addWeatherLocationText;
        WeatherConditions currentConditions;
        WeatherLocationInfo currentWeatherLocationInfo;
        WeatherLocation placeSelected;
        List<WeatherConditions> daysWeatherList = new List<WeatherConditions>();
        List<WeatherLocationInfo> savedWeatherLocations = new List<WeatherLocationInfo>();
        List<WeatherLocation> places = new List<WeatherLocation>();

        public AddressesViewModel()
        {
            AddressSearchSqlConnection = new MySqlConnection(AddressesService.ConnectionString);
            RefreshSavedWeatherLocations();
            // With no saved location the page opens on the address search.
            SavedAddressesIsExpanded = CurrentWeatherLocationInfo == null;
            LoadWeather();
        }

        /// <summary>
        /// A saved location as its row in Saved Locations shows it.
        /// </summary>
        public class WeatherLocationInfo
        {
            public WeatherLocation WeatherLocation { get; set; }
            public bool CanDelete { get; set; }
            public ICommand SavedWeatherLocation_TappedCommand2 { get; set; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public MySqlConnection AddressSearchSqlConnection { get; }
        public Expander SavedAddressesExpander { get; set; }
        public Expander AddWeatherLocationExpander { get; set; }

        public bool ShowWeatherResults { get => showWeatherResults; set => Set(ref showWeatherResults, value); }
        public bool SavedAddressesIsExpanded { get => savedAddressesIsExpanded; set => Set(ref savedAddressesIsExpanded, value); }
        public bool AddressSearchIsExpanded { get => addressSearchIsExpanded; set => Set(ref addressSearchIsExpanded, value); }
        public bool MySqlStatementRunning { get => mySqlStatementRunning; set => Set(ref mySqlStatementRunning, value); }
        public string AddWeatherLocationText { get => addWeatherLocationText; set => Set(ref addWeatherLocationText, value); }
        public WeatherConditions CurrentConditions { get => currentConditions; set => Set(ref currentConditions, value); }
        public WeatherLocationInfo CurrentWeatherLocationInfo { get => currentWeatherLocationInfo; set => Set(ref currentWeatherLocationInfo, value); }
        public List<WeatherConditions> DaysWeatherList { get => daysWeatherList; set => Set(ref daysWeatherList, value); }
        public List<WeatherLocation> Places { get => places; set => Set(ref places, value); }
        public bool ShowSavedAddresses => SavedWeatherLocations.Count > 0;

        public List<WeatherLocationInfo> SavedWeatherLocations
        {
            get => savedWeatherLocations;
            set
            {
                Set(ref savedWeatherLocations, value);
                OnPropertyChanged(nameof(ShowSavedAddresses));
            }
        }

        /// <summary>
        /// "F" or "C", kept on the phone; a change reloads the weather in the new unit group.
        /// </summary>
        public string WeatherLocatioUnitGroup
        {
            get => Preferences.Get(nameof(WeatherLocatioUnitGroup), "F");
            set
            {
                if (value == null || value == WeatherLocatioUnitGroup)
                    return;
                Preferences.Set(nameof(WeatherLocatioUnitGroup), value);
                OnPropertyChanged();
                LoadWeather();
            }
        }

        /// <summary>
        /// A picked search match is saved and its weather shown; the list's reset to null is ignored.
        /// </summary>
        public WeatherLocation PlaceSelected
        {
            get => placeSelected;
            set
            {
                Set(ref placeSelected, value);
                if (value != null)
                    ShowWeatherLocation(value);
            }
        }

        /// <summary>
        /// Reads the saved locations; the first is the current one and cannot be deleted.
        /// </summary>
        public void RefreshSavedWeatherLocations()
        {
            SavedWeatherLocations = AddressesService.GetWeatherLocations().Select((location, index) => new WeatherLocationInfo
            {
                WeatherLocation = location,
                CanDelete = index > 0,
                SavedWeatherLocation_TappedCommand2 = new Command(() => ShowWeatherLocation(location))
            }).ToList();
            CurrentWeatherLocationInfo = SavedWeatherLocations.FirstOrDefault();
        }

        /// <summary>
        /// Starts opening the address database while the user types.
        /// </summary>
        public void PrepSqlConnection()
        {
            if (AddressSearchSqlConnection.State == System.Data.ConnectionState.Closed)
                AddressSearchSqlConnection.OpenAsync();
        }

        /// <summary>
        /// Looks the typed zip code or city up; no text leaves the page as it was, no match lists none.
        /// </summary>
        public async void AddWeatherLocation_Completed(object sender, EventArgs e)
        {
            var text = AddWeatherLocationText?.Trim();
            if (string.IsNullOrEmpty(text))
                return;
            MySqlStatementRunning = true;
            try
            {
                // Its own connection: the entry's unfocus closes AddressSearchSqlConnection at any time.
                using var connection = new MySqlConnection(AddressesService.ConnectionString);
                await connection.OpenAsync();
                Places = await AddressesService.FindPlaces(connection, text);
                AddressSearchIsExpanded = Places.Count > 0;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
            finally
            {
                MySqlStatementRunning = false;
            }
        }

        /// <summary>
        /// Makes the location the current saved one, closes the search and shows its weather.
        /// </summary>
        void ShowWeatherLocation(WeatherLocation location)
        {
            AddressesService.SaveWeatherLocation(location);
            AddWeatherLocationText = "";
            AddressSearchIsExpanded = false;
            SavedAddressesIsExpanded = false;
            RefreshSavedWeatherLocations();
            LoadWeather();
        }

        /// <summary>
        /// Asks the weather service for the current location in the current unit group; an answer
        /// overtaken by another location or unit group is dropped.
        /// </summary>
        async void LoadWeather()
        {
            var location = CurrentWeatherLocationInfo?.WeatherLocation;
            var unitGroup = WeatherLocatioUnitGroup;
            if (location == null)
                return;
            // Until this location's answer comes, the page shows no weather, as when the service was never reached.
            ShowWeatherResults = false;
            CurrentConditions = null;
            DaysWeatherList = new List<WeatherConditions>();
            try
            {
                var forecast = await WeatherService.GetForecast(location, unitGroup);
                if (location.Description != CurrentWeatherLocationInfo?.WeatherLocation.Description || unitGroup != WeatherLocatioUnitGroup)
                    return;
                CurrentConditions = forecast.CurrentConditions;
                DaysWeatherList = forecast.Days;
                ShowWeatherResults = true;
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException || ex is Newtonsoft.Json.JsonException)
            {
                Crashes.TrackError(ex);
            }
        }

        void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (Equals(field, value))
                return;
            field = value;
            OnPropertyChanged(name);
        }

        void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
