/*
 * Tests the Weather page through PhoneHost against the server started by WeatherServerFixture,
 * which xUnit creates once for the class and which sets WEATHER_SERVICE_URL. Searches go to the
 * location database, whose connection WEATHER_DB can override. Each test starts with a fresh data
 * folder and clears Appdata's cached view model with NewRun, so a phone start builds a new
 * AddressesViewModel. Expected text is read from that view model rather than fixed numbers. Tests
 * that point a variable at an unreachable port restore it in finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Phone;
using Shared.AppData;
using Shared.Pages.MainPage;
using Shared.Pages.WeatherPages;
using Shared.Pages.WeatherPages.Services;
using Shared.Pages.WeatherPages.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace Shared.Tests.WeatherPage
{
    /// <summary>
    /// The Weather page against MariaDB (.ci/mariadb) and the weather service stand-in.
    /// </summary>
    public class WeatherTests : IClassFixture<WeatherServerFixture>
    {
        /// <summary>
        /// Saved before a phone starts, these make the page open on a known place.
        /// </summary>
        static readonly WeatherLocation Chicago = new WeatherLocation { MainText = "Chicago, IL", SecondaryText = "60601, US", Latitude = 41.8858, Longitude = -87.6181 };
        static readonly WeatherLocation Anchorage = new WeatherLocation { MainText = "Anchorage, AK", SecondaryText = "99501, US", Latitude = 61.2164, Longitude = -149.8762 };

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one.
        /// </summary>
        public WeatherTests()
        {
            TestData.FreshPhoneDataFolder();
            NewRun();
        }

        /// <summary>
        /// The view model lives as long as the app's process: a test's new run of the app starts without it.
        /// </summary>
        static void NewRun() => typeof(Appdata).GetField("weatherViewModel", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

        /// <summary>
        /// The page's BindingContext is the view model the tests read.
        /// </summary>
        static AddressesViewModel ViewModel(PhoneHost phone) => (AddressesViewModel)phone.CurrentPage.BindingContext;

        [Fact]
        public void PageShowsTheCurrentConditionsDaysAndHours()
        {
            AddressesService.SaveWeatherLocation(Chicago);
            var phone = PhoneHost.Start();
            var screen = phone.Run("tap Weather");
            // Expected values come from the loaded view model, so the check is that the page shows
            // what was loaded, whatever the weather.
            var now = ViewModel(phone).CurrentConditions;
            var today = ViewModel(phone).DaysWeatherList[0];
            foreach (var text in new[] { "Chicago, IL 60601, US", now.Temperature, now.Conditions, now.DateCurrent, now.FeelslikeFormatted, now.HumidityFormatted,
                now.SunriseFormatted, now.SunsetFormatted, "UV Index", today.DateDay, today.TemperatureLow, today.TemperatureHigh, today.Description })
                Assert.Contains(text, screen);
            // Seven days are loaded.
            Assert.Equal(7, ViewModel(phone).DaysWeatherList.Count);

            // Hours[15] matches the row starting "- 3 PM |", and each value must fill a whole cell
            // between pipes.
            var hour = today.Hours[15];
            var hourRow = phone.Run("tap Hourly").Split('\n').Single(line => line.Trim().StartsWith("- 3 PM |"));
            foreach (var text in new[] { hour.Temperature, hour.Conditions, hour.FeelslikeFormatted, hour.HumidityFormatted, hour.WindspeedFormatted })
                Assert.Contains($"| {text} |", hourRow);
        }

        [Fact]
        public void SearchListsMatchesAndPickingOneSavesItAndShowsItsWeather()
        {
            var phone = PhoneHost.Start();
            // With no saved location, the page opens on the search entry.
            Assert.Contains("Entry (Enter new Zipcode or City)", phone.Run("tap Weather"));
            var screen = phone.Run("set Enter new Zipcode or City orl");
            // Matches print as "MainText | SecondaryText"; two Orlando postcodes both match "orl".
            Assert.Contains("Orlando, FL | 32801, US\n", screen);
            Assert.Contains("Orlando, FL | 32819, US\n", screen);

            // Picking a match loads its weather and saves it as the only saved location.
            screen = phone.Run("tap 32819, US");
            Assert.Contains("Orlando, FL 32819, US", screen);
            Assert.Contains(ViewModel(phone).CurrentConditions.SunsetFormatted + "\n", screen);
            Assert.Equal("Orlando, FL 32819, US", AddressesService.GetWeatherLocations().Single().Description);
        }

        [Fact]
        public void EverySearchInOneVisitListsItsOwnMatches()
        {
            var phone = PhoneHost.Start();
            phone.Run("tap Weather");
            // All searches run in one visit; each must replace the list, leaving rows that start
            // with that text, or none for "Xyzzy".
            foreach (var text in new[] { "Orl", "Bos", "Chi", "Den", "Sea", "Xyzzy" })
            {
                var rows = phone.Run("set Enter new Zipcode or City " + text).Split('\n').Where(line => line.Contains("[image ic_location] | ")).ToList();
                Assert.Equal(text != "Xyzzy", rows.Count > 0);
                Assert.All(rows, row => Assert.Contains("[image ic_location] | " + text, row));
            }
        }

        [Fact]
        public void APlaceWhoseWeatherCannotBeLoadedShowsNoOtherPlacesWeather()
        {
            var phone = PhoneHost.Start();
            phone.Run("tap Weather");
            phone.Run("set Enter new Zipcode or City Orl");
            Assert.Contains("Feel Like", phone.Run("tap 32819, US"));
            var address = Environment.GetEnvironmentVariable("WEATHER_SERVICE_URL");
            // Port 1 on loopback is expected to refuse, so the next weather load fails.
            Environment.SetEnvironmentVariable("WEATHER_SERVICE_URL", "http://127.0.0.1:1/");
            try
            {
                // The chevron opens the search again.
                phone.Run("tap chevron_down_white.png");
                Assert.Contains("Honolulu, HI | 96815, US", phone.Run("set Enter new Zipcode or City Hon"));
                var screen = phone.Run("tap 96815, US");
                Assert.Contains("Honolulu, HI 96815, US", screen);
                Assert.DoesNotContain("Feel Like", screen);
                // After the failed load, Orlando's conditions are not left on screen;
                // CurrentConditions is null.
                Assert.Null(ViewModel(phone).CurrentConditions);
            }
            finally
            {
                Environment.SetEnvironmentVariable("WEATHER_SERVICE_URL", address);
            }
        }

        /// <summary>
        /// Sets the text and calls the completion handler as the entry would, then polls
        /// MySqlStatementRunning every 20 ms, failing after 10 s.
        /// </summary>
        static async Task Search(AddressesViewModel viewModel, string text)
        {
            viewModel.AddWeatherLocationText = text;
            viewModel.AddWeatherLocation_Completed(null, EventArgs.Empty);
            for (var deadline = Environment.TickCount64 + 10000; viewModel.MySqlStatementRunning; await Task.Delay(20))
                Assert.True(Environment.TickCount64 < deadline, "the search did not end within 10 s");
        }

        [Fact]
        public async Task SearchWithNoTextOrNoDatabaseLeavesThePageAsItWasAndQuotesMatchNothing()
        {
            // A view model without any page, so search can be checked on its own.
            var viewModel = new AddressesViewModel();
            await Search(viewModel, "Anaheim");
            var places = viewModel.Places;
            await Search(viewModel, "   ");
            // Blank text leaves the very same Places object in place.
            Assert.Same(places, viewModel.Places);
            Assert.Equal("Anaheim, CA", places.Single().MainText);
            // Quote characters are matched as text, so this finds no place.
            await Search(viewModel, "x' OR '1'='1");
            Assert.Empty(viewModel.Places);

            // Port 1 again, so the database cannot be reached.
            Environment.SetEnvironmentVariable("WEATHER_DB", "Server=127.0.0.1;Port=1;Database=weather;User ID=weather;Password=weather");
            try
            {
                viewModel = new AddressesViewModel();
                await Search(viewModel, "Anaheim");
                Assert.Empty(viewModel.Places);
                // A failed search leaves no places and the result list closed.
                Assert.False(viewModel.AddressSearchIsExpanded);
            }
            finally
            {
                // Clearing it returns the search to its default connection.
                Environment.SetEnvironmentVariable("WEATHER_DB", null);
            }
        }

        [Fact]
        public void SavedLocationsShowTheirWeatherDeleteAndStayAfterARestart()
        {
            AddressesService.SaveWeatherLocation(Chicago);
            AddressesService.SaveWeatherLocation(Anchorage);
            var phone = PhoneHost.Start();
            phone.Run("tap Weather");
            // Tapping the current place's title opens the saved list.
            Assert.Contains("Saved Locations", phone.Run("tap Anchorage, AK 99501, US"));
            phone.Run("tap Chicago, IL 60601, US");
            Assert.Equal("Chicago, IL 60601, US", ViewModel(phone).CurrentWeatherLocationInfo.WeatherLocation.Description);
            Assert.Equal(41.8858, ViewModel(phone).CurrentWeatherLocationInfo.WeatherLocation.Latitude);

            // The list is opened again, and the trash can removes Anchorage, leaving Chicago.
            phone.Run("tap Chicago, IL 60601, US");
            phone.Run("tap trash_can.png");
            Assert.Equal("Chicago, IL 60601, US", ViewModel(phone).SavedWeatherLocations.Single().WeatherLocation.Description);

            // Clearing the cached view model makes the restart read saved places from storage.
            NewRun();
            phone = PhoneHost.Start();
            phone.Run("tap Weather");
            var screen = phone.Run("tap Chicago, IL 60601, US");
            Assert.Contains("Saved Locations", screen);
            Assert.DoesNotContain("Anchorage", screen);
        }

        [Fact]
        public void UnitPickerReloadsConvertedNumbersAndUnitImages()
        {
            AddressesService.SaveWeatherLocation(Chicago);
            var phone = PhoneHost.Start();
            phone.Run("tap Weather");
            // The unit icon opens the unit picker's list; the user picks C.
            Assert.Contains("OPEN Picker UnitGroupPicker", phone.Run("tap fahrenheit_w.png"));
            var screen = phone.Run("tap C");
            // Choosing C swaps the unit images and reloads the numbers in metric, with wind in
            // km/h.
            Assert.Contains("celsius_w.png", screen);
            Assert.DoesNotContain("fahrenheit", screen);
            var celsius = ViewModel(phone).DaysWeatherList;
            Assert.Equal("celsius.png", ((FileImageSource)celsius[0].FahrenheitOrCelsiusImageSource).File);
            Assert.EndsWith(" km/h", celsius[0].Hours[0].WindspeedFormatted);
            // A new view model reads "C", so the choice is stored.
            Assert.Equal("C", new AddressesViewModel().WeatherLocatioUnitGroup);
        }

        [Fact]
        public void BackReturnsToTheMainPageAlsoWhenOpenedFromANotification()
        {
            AddressesService.SaveWeatherLocation(Chicago);
            var phone = PhoneHost.Start();
            phone.Run("tap Weather");
            phone.Run("tap back_arrow.png");
            // Back from the page leaves only the main flyout on the navigation stack.
            Assert.IsType<MainPageFlyout>(Application.Current.MainPage.Navigation.NavigationStack.Single());

            // Starting with "Weather" opens the page directly, as a notification does; the main
            // flyout still sits beneath it, so back returns there.
            phone = PhoneHost.Start("Weather");
            Assert.IsType<Weather>(phone.CurrentPage);
            Assert.IsType<MainPageFlyout>(Application.Current.MainPage.Navigation.NavigationStack[0]);
            phone.Run("back");
            Assert.IsType<MainPageFlyout>(Application.Current.MainPage.Navigation.NavigationStack.Single());
        }
    }
}
