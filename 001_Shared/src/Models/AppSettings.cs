/*
 * Each static property reads and writes one Xamarin.Essentials Preferences entry keyed by the
 * property's own name, so renaming a property leaves its old stored value behind. Enums are stored
 * as ints, the departure time as ticks, and the departure date trimmed to midnight. Nothing is
 * cached: every get reads the store again, so every reader sees the latest saved value. Reading
 * CurrentAppNameText needs the stored AppNameEnum member to carry a Description attribute.
 */
using Shared.Enums;
using Shared.FirebaseModels;
using System;
using System.ComponentModel;
using System.Reflection;
using Xamarin.Essentials;

namespace Shared.Models
{
    /// <summary>
    /// The app's settings, kept in Preferences so they survive a restart.
    /// </summary>
    public static class AppSettings
    {
        public static AppNameEnum CurrentAppNameEnum
        {
            // With nothing stored, this yields whichever AppNameEnum member has the value 0.
            get => (AppNameEnum)Preferences.Get(nameof(CurrentAppNameEnum), 0);
            set => Preferences.Set(nameof(CurrentAppNameEnum), (int)value);
        }

        public static AppPriceEnum CurrentAppPriceEnum
        {
            // Defaults to productId299 when no price was saved.
            get => (AppPriceEnum)Preferences.Get(nameof(CurrentAppPriceEnum), (int)AppPriceEnum.productId299);
            set => Preferences.Set(nameof(CurrentAppPriceEnum), (int)value);
        }

        /// <summary>
        /// The app's display name: the Description of CurrentAppNameEnum.
        /// </summary>
        public static string CurrentAppNameText =>
            typeof(AppNameEnum).GetField(CurrentAppNameEnum.ToString()).GetCustomAttribute<DescriptionAttribute>().Description;

        /// <summary>
        /// Each of these compares the stored app name with one member, so setting
        /// CurrentAppNameEnum changes their results at once.
        /// </summary>
        public static bool IsDisneyCountdown => CurrentAppNameEnum == AppNameEnum.CountdownToTheMouse;
        public static bool IsBeachCountdown => CurrentAppNameEnum == AppNameEnum.CountdownToTheBeach;
        public static bool IsUniversalStudiosCountdown => CurrentAppNameEnum == AppNameEnum.UniversalStudiosCountdown;
        public static bool IsDisneylandCountdown => CurrentAppNameEnum == AppNameEnum.CountdownToTheMouseDisneyland;
        public static bool IsCruiseCountdown => CurrentAppNameEnum == AppNameEnum.CountdownToTheCruise;
        public static bool IsCountItDown => CurrentAppNameEnum == AppNameEnum.CountItDown;
        public static bool IsWeddingCountdown => CurrentAppNameEnum == AppNameEnum.CountdownToTheWedding;
        public static bool IsBirthdayCountdown => CurrentAppNameEnum == AppNameEnum.BirthdayCountdown;
        public static bool IsChristmasCountdown => CurrentAppNameEnum == AppNameEnum.ChristmasCountdown;

        public static DateTime DepartureDate
        {
            // Defaults to today. The setter drops the time of day, so a value at 15:30 is saved as
            // that date at 00:00; the time of day is kept in DepartureTime instead.
            get => Preferences.Get(nameof(DepartureDate), DateTime.Today);
            set => Preferences.Set(nameof(DepartureDate), value.Date);
        }

        public static TimeSpan DepartureTime
        {
            // Stored as a long tick count. With nothing saved the time is zero (midnight), so
            // DepartureDate + DepartureTime equals the date alone. Example: 2:30 PM is 14.5 hours,
            // which is 522,000,000,000 ticks.
            get => TimeSpan.FromTicks(Preferences.Get(nameof(DepartureTime), 0L));
            set => Preferences.Set(nameof(DepartureTime), value.Ticks);
        }

        public static bool ShowNewMainPageUI
        {
            // Both this and ShowMainPageControlPanel default to true, so a first launch shows the
            // new look and the control panel.
            get => Preferences.Get(nameof(ShowNewMainPageUI), true);
            set => Preferences.Set(nameof(ShowNewMainPageUI), value);
        }

        /// <summary>
        /// Set once the first-time questions are answered; until then the main page asks them.
        /// </summary>
        public static bool DepartureDateSaved
        {
            get => Preferences.Get(nameof(DepartureDateSaved), false);
            set => Preferences.Set(nameof(DepartureDateSaved), value);
        }

        public static bool ShowMainPageControlPanel
        {
            get => Preferences.Get(nameof(ShowMainPageControlPanel), true);
            set => Preferences.Set(nameof(ShowMainPageControlPanel), value);
        }

        /// <summary>
        /// Four rings count days, hours, minutes and seconds; one ring counts days.
        /// </summary>
        public static bool Show4Rings
        {
            get => Preferences.Get(nameof(Show4Rings), true);
            set => Preferences.Set(nameof(Show4Rings), value);
        }

        public static bool DisneyHotel
        {
            get => Preferences.Get(nameof(DisneyHotel), false);
            set => Preferences.Set(nameof(DisneyHotel), value);
        }

        public static bool FullApp
        {
            get => Preferences.Get(nameof(FullApp), false);
            set => Preferences.Set(nameof(FullApp), value);
        }

        public static string ProductIdLocalizedPrice
        {
            get => Preferences.Get(nameof(ProductIdLocalizedPrice), "");
            set => Preferences.Set(nameof(ProductIdLocalizedPrice), value);
        }

        public static string AppliedThemeCardHexNumber
        {
            // Falls back to the hex color string #00BCD4 when no theme color was saved.
            get => Preferences.Get(nameof(AppliedThemeCardHexNumber), "#00BCD4");
            set => Preferences.Set(nameof(AppliedThemeCardHexNumber), value);
        }

        /// <summary>
        /// Where the menu's contact entries send their email, and the web pages its links open.
        /// </summary>
        public static string DeveloperEmail => Preferences.Get(nameof(DeveloperEmail), "developer@example.com");
        /// <summary>
        /// These have no setter here, so the defaults apply unless the same Preferences key is
        /// written elsewhere.
        /// </summary>
        public static string BetaTestingUrl => Preferences.Get(nameof(BetaTestingUrl), "https://play.google.com/apps/testing");
        public static string YouTubeChannelUrl => Preferences.Get(nameof(YouTubeChannelUrl), "https://www.youtube.com");
        public static string InstagramUrl => Preferences.Get(nameof(InstagramUrl), "https://www.instagram.com");
    }
}
