// Stand-in for Xamarin.Essentials on the phone stand-in (stubs/Phone). Its portable build throws
// for MainThread and Preferences, so these are small working versions: the main thread is
// Xamarin.Forms' UI thread, preferences are kept in a file under FileSystem.AppDataDirectory so
// they survive a restart, and Share, Email and Launcher print what a phone would have opened.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        /// <summary>
        /// Xamarin.Essentials runs the action at once when called on the main thread; this stub
        /// always hands it to Device.BeginInvokeOnMainThread.
        /// </summary>
        public static void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);
    }

    public static class FileSystem
    {
        /// <summary>
        /// The app's own folder: PHONE_DATA_DIR when set, else a folder in the user's data folder.
        /// </summary>
        public static string AppDataDirectory
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("PHONE_DATA_DIR");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "countdown-phone");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }

    public static class Preferences
    {
        static readonly object gate = new object();

        static string FilePath => Path.Combine(FileSystem.AppDataDirectory, "preferences.txt");

        static Dictionary<string, string> Load()
        {
            var values = new Dictionary<string, string>();
            if (File.Exists(FilePath))
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    var tab = line.IndexOf('\t');
                    if (tab > 0)
                        values[line.Substring(0, tab)] = Uri.UnescapeDataString(line.Substring(tab + 1));
                }
            return values;
        }

        static void Store(Dictionary<string, string> values) =>
            File.WriteAllLines(FilePath, values.Select(v => v.Key + "\t" + Uri.EscapeDataString(v.Value)));

        static T Read<T>(string key, T defaultValue, Func<string, T> parse)
        {
            lock (gate)
                return Load().TryGetValue(key, out var text) ? parse(text) : defaultValue;
        }

        static void Write(string key, string text)
        {
            lock (gate)
            {
                var values = Load();
                values[key] = text;
                Store(values);
            }
        }

        public static string Get(string key, string defaultValue) => Read(key, defaultValue, t => t);
        public static bool Get(string key, bool defaultValue) => Read(key, defaultValue, bool.Parse);
        public static int Get(string key, int defaultValue) => Read(key, defaultValue, t => int.Parse(t, CultureInfo.InvariantCulture));
        public static long Get(string key, long defaultValue) => Read(key, defaultValue, t => long.Parse(t, CultureInfo.InvariantCulture));
        public static DateTime Get(string key, DateTime defaultValue) => Read(key, defaultValue, t => DateTime.FromBinary(long.Parse(t, CultureInfo.InvariantCulture)));

        /// <summary>
        /// A null value is kept as empty text here, so a later Get no longer returns the default,
        /// whereas Xamarin.Essentials removes the key on null.
        /// </summary>
        public static void Set(string key, string value) => Write(key, value ?? "");
        public static void Set(string key, bool value) => Write(key, value.ToString());
        public static void Set(string key, int value) => Write(key, value.ToString(CultureInfo.InvariantCulture));
        public static void Set(string key, long value) => Write(key, value.ToString(CultureInfo.InvariantCulture));
        public static void Set(string key, DateTime value) => Write(key, value.ToBinary().ToString(CultureInfo.InvariantCulture));
    }

    public class ShareTextRequest
    {
        public ShareTextRequest(string text, string title = null)
        {
            Text = text;
            Title = title;
        }

        public string Title { get; set; }
        public string Text { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            Console.WriteLine($"[phone] share sheet: {request.Title} | {request.Text}");
            return Task.CompletedTask;
        }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }
        public List<string> To { get; set; } = new List<string>();
    }

    public static class Email
    {
        public static Task ComposeAsync(EmailMessage message)
        {
            Console.WriteLine($"[phone] email to {string.Join(", ", message.To)}: {message.Subject}");
            return Task.CompletedTask;
        }
    }

    public static class Launcher
    {
        public static Task OpenAsync(string uri)
        {
            Console.WriteLine($"[phone] open {uri}");
            return Task.CompletedTask;
        }
    }
}
