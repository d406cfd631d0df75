using Newtonsoft.Json;
using Shared.Pages.WeatherPages.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Shared.Pages.WeatherPages.Services
{
    /// <summary>
    /// Reads forecasts from the weather web service.
    /// </summary>
    public static class WeatherService
    {
        static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// The service's address (on this machine); WEATHER_SERVICE_URL overrides it.
        /// </summary>
        public static string BaseAddress => Environment.GetEnvironmentVariable("WEATHER_SERVICE_URL") ?? "http://127.0.0.1:5087/";

        /// <summary>
        /// The location's current conditions and the week ahead with its hours, in unit group "F" or "C".
        /// </summary>
        public static async Task<WeatherForecast> GetForecast(WeatherLocation location, string unitGroup)
        {
            var address = string.Format(CultureInfo.InvariantCulture, "{0}/timeline/{1},{2}/{3:yyyy-MM-dd}/{4:yyyy-MM-dd}?unitGroup={5}",
                BaseAddress.TrimEnd('/'), location.Latitude, location.Longitude, DateTime.Today, DateTime.Today.AddDays(6), unitGroup == "C" ? "metric" : "us");
            var forecast = JsonConvert.DeserializeObject<WeatherForecast>(await client.GetStringAsync(address));
            foreach (var conditions in forecast.Days.SelectMany(day => day.Hours.Append(day)).Append(forecast.CurrentConditions))
                conditions.UnitGroup = unitGroup;
            return forecast;
        }

        public class WeatherForecast
        {
            public WeatherConditions CurrentConditions { get; set; }
            public List<WeatherConditions> Days { get; set; }
        }
    }
}
