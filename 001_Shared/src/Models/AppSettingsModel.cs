/*
 * Instance wrapper that passes each property straight through to the static AppSettings, so every
 * instance reads and writes the same stored values. Only the two departure setters raise
 * PropertyChanged; the app-name flags are read-only and never announce a change.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Shared.Models
{
    /// <summary>
    /// Bindable view of AppSettings for the pages.
    /// </summary>
    public class AppSettingsModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsDisneyCountdown => AppSettings.IsDisneyCountdown;
        public bool IsBeachCountdown => AppSettings.IsBeachCountdown;
        public bool IsUniversalStudiosCountdown => AppSettings.IsUniversalStudiosCountdown;
        public bool IsDisneylandCountdown => AppSettings.IsDisneylandCountdown;
        public bool IsCruiseCountdown => AppSettings.IsCruiseCountdown;
        public bool IsCountItDown => AppSettings.IsCountItDown;
        public bool IsWeddingCountdown => AppSettings.IsWeddingCountdown;
        public bool IsBirthdayCountdown => AppSettings.IsBirthdayCountdown;

        public DateTime DepartureDate
        {
            get => AppSettings.DepartureDate;
            set
            {
                // The value is saved first and announced second, so a listener that reads
                // DepartureDate back gets the date already trimmed to midnight by AppSettings.
                AppSettings.DepartureDate = value;
                OnPropertyChanged();
            }
        }

        public TimeSpan DepartureTime
        {
            get => AppSettings.DepartureTime;
            set
            {
                AppSettings.DepartureTime = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter announces itself
        /// without passing a string.
        /// </summary>
        void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
