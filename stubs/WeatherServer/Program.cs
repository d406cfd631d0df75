// Stand-in for the weather web service the Weather page reads (a timeline forecast service on the
// internet, not reachable here). It listens on 127.0.0.1 (port: --port, default 5087) and
// computes every answer from the request: sunrise and sunset from latitude, longitude and date
// (NOAA's solar equations), temperatures from latitude, day of year and hour, and the rest from
// the same inputs. unitGroup=us answers in °F and mph, metric in °C and km/h.
using System.Globalization;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
app.Urls.Add("http://127.0.0.1:" + (builder.Configuration["port"] ?? "5087"));

app.MapGet("/timeline/{latLon}/{date1}/{date2}", (string latLon, string date1, string date2, string unitGroup) =>
{
    var parts = latLon.Split(',');
    var lat = double.Parse(parts[0], CultureInfo.InvariantCulture);
    var lon = double.Parse(parts[1], CultureInfo.InvariantCulture);
    var first = DateTime.ParseExact(date1, "yyyy-MM-dd", CultureInfo.InvariantCulture);
    var last = DateTime.ParseExact(date2, "yyyy-MM-dd", CultureInfo.InvariantCulture);
    var sky = new Sky(lat, lon, unitGroup == "metric");
    var now = DateTime.UtcNow.AddHours(sky.ZoneHours);
    var days = new List<object>();
    for (var day = first; day <= last; day = day.AddDays(1))
        days.Add(sky.Day(day));
    return Results.Json(new { days, currentConditions = sky.Hour(now, "yyyy-MM-ddTHH:mm:ss") });
});

app.Run();

/// <summary>
/// The weather at one place; local time is the whole-hour zone nearest the longitude.
/// </summary>
record Sky(double Lat, double Lon, bool Metric)
{
    public double ZoneHours => Math.Round(Lon / 15);

    static double Rad(double degrees) => degrees * Math.PI / 180;

    /// <summary>
    /// NOAA: fractional year, equation of time (minutes) and declination (radians).
    /// </summary>
    static (double eqTime, double decl) Sun(DateTime time)
    {
        var g = 2 * Math.PI / 365 * (time.DayOfYear - 1 + (time.TimeOfDay.TotalHours - 12) / 24);
        var eqTime = 229.18 * (0.000075 + 0.001868 * Math.Cos(g) - 0.032077 * Math.Sin(g) - 0.014615 * Math.Cos(2 * g) - 0.040849 * Math.Sin(2 * g));
        var decl = 0.006918 - 0.399912 * Math.Cos(g) + 0.070257 * Math.Sin(g) - 0.006758 * Math.Cos(2 * g) + 0.000907 * Math.Sin(2 * g) - 0.002697 * Math.Cos(3 * g) + 0.00148 * Math.Sin(3 * g);
        return (eqTime, decl);
    }

    /// <summary>
    /// Local sunrise or sunset (sign -1 / +1); polar day and night clamp to the day's ends.
    /// </summary>
    DateTime SunEvent(DateTime day, int sign)
    {
        var (eqTime, decl) = Sun(day.AddHours(12));
        var cosHa = Math.Cos(Rad(90.833)) / (Math.Cos(Rad(Lat)) * Math.Cos(decl)) - Math.Tan(Rad(Lat)) * Math.Tan(decl);
        var ha = Math.Acos(Math.Clamp(cosHa, -1, 1)) * 180 / Math.PI;
        var minutes = 720 - 4 * (Lon - sign * ha) - eqTime + ZoneHours * 60;
        return day.AddMinutes(Math.Clamp(minutes, 0, 1439));
    }

    /// <summary>
    /// UV index from the sun's height at a local time.
    /// </summary>
    double Uv(DateTime time)
    {
        var (eqTime, decl) = Sun(time);
        var solarMinutes = time.TimeOfDay.TotalMinutes + eqTime + 4 * Lon - 60 * ZoneHours;
        var cosZenith = Math.Sin(Rad(Lat)) * Math.Sin(decl) + Math.Cos(Rad(Lat)) * Math.Cos(decl) * Math.Cos(Rad(solarMinutes / 4 - 180));
        return Math.Round(Math.Max(0, 12.5 * cosZenith));
    }

    /// <summary>
    /// °C: warm at the equator, colder and more seasonal towards the poles, warmest at 15:00.
    /// </summary>
    double Celsius(DateTime time)
    {
        var season = Math.Cos(2 * Math.PI * (time.DayOfYear - 200) / 365.25) * Math.Sign(Lat);
        return 30 - 0.4 * Math.Abs(Lat) + 0.2 * Math.Abs(Lat) * season + 5 * Math.Cos(2 * Math.PI * (time.TimeOfDay.TotalHours - 15) / 24);
    }

    double Humidity(DateTime time) => Math.Round(60 + 25 * Math.Sin(Rad(Lon) + time.DayOfYear * 0.7) - 10 * Math.Cos(2 * Math.PI * (time.TimeOfDay.TotalHours - 15) / 24));

    double Temp(double celsius) => Math.Round(Metric ? celsius : celsius * 9 / 5 + 32, 1);

    (string conditions, string icon) Conditions(double humidity, bool daylight) =>
        humidity > 80 ? ("Rain", "rain")
        : humidity > 65 ? ("Partially cloudy", daylight ? "partly-cloudy-day" : "partly-cloudy-night")
        : ("Clear", daylight ? "clear-day" : "clear-night");

    /// <summary>
    /// One hour's (or the current) conditions, its time written with the given format.
    /// </summary>
    public Dictionary<string, object> Hour(DateTime time, string format)
    {
        var celsius = Celsius(time);
        var humidity = Humidity(time);
        var kmh = 10 + 8 * Math.Abs(Math.Sin(Rad(Lat) * 3 + time.DayOfYear * 1.3 + time.Hour * 0.2));
        var feels = celsius > 26 ? celsius + (humidity - 40) * 0.1 : celsius < 10 ? celsius - 0.2 * kmh : celsius;
        var sunrise = SunEvent(time.Date, -1);
        var sunset = SunEvent(time.Date, 1);
        var (conditions, icon) = Conditions(humidity, time >= sunrise && time < sunset);
        return new Dictionary<string, object>
        {
            ["datetime"] = time.ToString(format, CultureInfo.InvariantCulture),
            ["temp"] = Temp(celsius),
            ["feelslike"] = Temp(feels),
            ["humidity"] = humidity,
            ["windspeed"] = Math.Round(Metric ? kmh : kmh / 1.609344, 1),
            ["uvindex"] = Uv(time),
            ["conditions"] = conditions,
            ["icon"] = icon,
            ["sunrise"] = sunrise.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
            ["sunset"] = sunset.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
        };
    }

    /// <summary>
    /// A day: its noon values, low and high of its hours, and the 24 hours.
    /// </summary>
    public Dictionary<string, object> Day(DateTime day)
    {
        var hours = Enumerable.Range(0, 24).Select(h => Hour(day.AddHours(h), "HH:mm:ss")).ToList();
        var result = Hour(day.AddHours(12), "yyyy-MM-dd");
        var low = hours.Min(h => (double)h["temp"]);
        var high = hours.Max(h => (double)h["temp"]);
        result["tempmin"] = low;
        result["tempmax"] = high;
        result["description"] = $"{result["conditions"]} during the day, low {low:0}, high {high:0}.";
        result["hours"] = hours;
        return result;
    }
}
