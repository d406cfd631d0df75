/*
 * A plain data object filled from the service's fields, plus read-only properties the weather page
 * binds to. Those properties are recomputed on every read and raise no change notifications, so a
 * new UnitGroup or Temp appears only when the binding reads again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace Shared.Pages.WeatherPages.ViewModels
{
    /// <summary>
    /// The current conditions, one day or one hour as the weather service sends them, with the
    /// texts and images the page shows for them in UnitGroup ("F" or "C").
    /// </summary>
    public class WeatherConditions
    {
        public string Datetime { get; set; }
        public double Temp { get; set; }
        public double Tempmin { get; set; }
        public double Tempmax { get; set; }
        public double Feelslike { get; set; }
        public double Humidity { get; set; }
        public double Windspeed { get; set; }
        public double Uvindex { get; set; }
        public string Conditions { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }
        public string Sunrise { get; set; }
        public string Sunset { get; set; }
        /// <summary>
        /// Empty by default, so ShowHoursExpander is false for any record without hours.
        /// </summary>
        public List<WeatherConditions> Hours { get; set; } = new List<WeatherConditions>();
        public string UnitGroup { get; set; }

        /// <summary>
        /// Maps the service's icon name to a bundled file: "partly-cloudy-day" becomes
        /// "weather_partly_cloudy_day.png", and a null Icon gives "weather_.png".
        /// </summary>
        public ImageSource IconSource => "weather_" + Icon?.Replace('-', '_') + ".png";
        /// <summary>
        /// Any UnitGroup other than "C", including null, is treated as Fahrenheit.
        /// </summary>
        public ImageSource FahrenheitOrCelsiusImageSource => UnitGroup == "C" ? "celsius.png" : "fahrenheit.png";
        public ImageSource FahrenheitOrCelsiusImageSourceW => UnitGroup == "C" ? "celsius_w.png" : "fahrenheit_w.png";
        public string Temperature => Whole(Temp);
        public string TemperatureLow => Whole(Tempmin);
        public string TemperatureHigh => Whole(Tempmax);
        public string FeelslikeFormatted => Whole(Feelslike) + "°";
        public string HumidityFormatted => Whole(Humidity) + "%";
        public string WindspeedFormatted => Whole(Windspeed) + (UnitGroup == "C" ? " km/h" : " mph");
        public string UvIndexFormatted => Whole(Uvindex);
        public string SunriseFormatted => Time(Sunrise, "h:mm tt");
        public string SunsetFormatted => Time(Sunset, "h:mm tt");
        public string DateCurrent => Time(Datetime, "dddd, MMMM d, h:mm tt");
        public string DateDay => Time(Datetime, "ddd, MMM d");
        public string DateHour => Time(Datetime, "h tt");
        public bool ShowHoursExpander => Hours.Count > 0;
        public bool ShowAdForThisRecord => false;
        public bool DontShowAdForThisRecord => !ShowAdForThisRecord;
        public double HourlyPanalHight => 260;

        /// <summary>
        /// Math.Round rounds halves to even before formatting: 72.5 shows as "72" and 73.5 as "74".
        /// </summary>
        static string Whole(double value) => Math.Round(value).ToString("0", CultureInfo.InvariantCulture);

        /// <summary>
        /// Parses with the invariant culture and returns the raw string when parsing fails. For
        /// example, "06:45:00" as SunriseFormatted gives "6:45 AM", while text it cannot read is
        /// shown unchanged.
        /// </summary>
        static string Time(string value, string format) =>
            DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var time) ? time.ToString(format, CultureInfo.InvariantCulture) : value;
    }
}
