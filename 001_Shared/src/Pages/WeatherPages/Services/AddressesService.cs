using MySqlConnector;
using Newtonsoft.Json;
using Shared.Pages.WeatherPages.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Shared.Pages.WeatherPages.Services
{
    /// <summary>
    /// The weather locations: saved ones kept on the phone, places found in the address database.
    /// </summary>
    public static class AddressesService
    {
        /// <summary>
        /// The address database (MariaDB on this machine); WEATHER_DB overrides it.
        /// </summary>
        public static string ConnectionString =>
            Environment.GetEnvironmentVariable("WEATHER_DB") ?? "Server=127.0.0.1;Port=3306;Database=weather;User ID=weather;Password=weather";

        static string SavedLocationsFile => Path.Combine(FileSystem.AppDataDirectory, "WeatherLocations.json");

        /// <summary>
        /// The saved locations, the current one first.
        /// </summary>
        public static List<WeatherLocation> GetWeatherLocations() =>
            File.Exists(SavedLocationsFile)
                ? JsonConvert.DeserializeObject<List<WeatherLocation>>(File.ReadAllText(SavedLocationsFile))
                : new List<WeatherLocation>();

        /// <summary>
        /// Saves the location, when new, as the current one.
        /// </summary>
        public static void SaveWeatherLocation(WeatherLocation location)
        {
            var locations = GetWeatherLocations().Where(saved => saved.Description != location.Description).ToList();
            locations.Insert(0, location);
            StoreWeatherLocations(locations);
        }

        public static void DeleteWeatherLocation(AddressesViewModel.WeatherLocationInfo weatherLocationInfo)
        {
            StoreWeatherLocations(GetWeatherLocations().Where(saved => saved.Description != weatherLocationInfo.WeatherLocation.Description).ToList());
        }

        static void StoreWeatherLocations(List<WeatherLocation> locations)
        {
            File.WriteAllText(SavedLocationsFile, JsonConvert.SerializeObject(locations));
        }

        /// <summary>
        /// Places whose postal code is the text or whose city starts with it.
        /// </summary>
        public static async Task<List<WeatherLocation>> FindPlaces(MySqlConnection connection, string text)
        {
            using var command = new MySqlCommand(
                "SELECT city, region, postal_code, country, latitude, longitude FROM places " +
                "WHERE postal_code = @text OR city LIKE CONCAT(@text, '%') ORDER BY city, postal_code LIMIT 20", connection);
            command.Parameters.AddWithValue("@text", text);
            using var reader = await command.ExecuteReaderAsync();
            var places = new List<WeatherLocation>();
            while (await reader.ReadAsync())
                places.Add(new WeatherLocation
                {
                    MainText = reader.GetString(0) + ", " + reader.GetString(1),
                    SecondaryText = reader.GetString(2) + ", " + reader.GetString(3),
                    Latitude = reader.GetDouble(4),
                    Longitude = reader.GetDouble(5)
                });
            return places;
        }
    }
}
