/*
 * Turns the saved departure date, plus its time under the new look, into ring values and refreshes
 * their labels every second. It also runs the menu's actions by pushing pages, sharing, emailing
 * or opening links. It signals the flyout through OpenFlyout, CloseFlyout and
 * OpenStartDatePickerBridge, and reads pickers that the owner assigns to its bridged properties.
 * All countdown inputs are read from AppSettings on each update, so a changed setting shows at the
 * next tick or restart.
 */
using Shared.Enums;
using Shared.Interfaces;
using Shared.Models;
using Shared.PopUpServiceFolder.PopUpServiceViews;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Pages.MainPage
{
    /// <summary>
    /// The main page: the countdown to the departure date and the actions the menu runs.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPageFlyoutDetail : ContentPage
    {
        public event Action OpenFlyout;
        public event Action CloseFlyout;
        public event Action OpenStartDatePickerBridge;

        public string CameFromNotificationTitle { get; set; }
        public ListView HamburgerMenuListView { get; set; }
        /// <summary>
        /// Set from outside the page. StartDatePicker_Unfocused needs it set, and the setup view's
        /// Done syncs the pickers only when it is set, assuming BridgedTimePicker is set too.
        /// </summary>
        public DatePicker BridgedDatePicker { get; set; }
        public TimePicker BridgedTimePicker { get; set; }

        /// <summary>
        /// Indexed in step with the ring array, so the order days, hours, minutes, seconds must
        /// match CountdownRings; a single ring uses only Days.
        /// </summary>
        static readonly string[] RingNames = { "Days", "Hours", "Minutes", "Seconds" };

        /// <summary>
        /// Non-null only while the setup view is on the page; ShowFirstTimeUserInfoView checks it
        /// to refuse a second overlay.
        /// </summary>
        FirstTimeUserInfoView firstTimeUserInfoView;
        /// <summary>
        /// Incremented by each RestartCountdownTimer; a timer callback holding an older value stops
        /// itself.
        /// </summary>
        int countdownTimerRun;

        public MainPageFlyoutDetail()
        {
            InitializeComponent();

            Title = AppSettings.CurrentAppNameText;
            ShowOrHideMainPageControlPanels(AppSettings.ShowMainPageControlPanel);
            // Show1RingOr4RingUI already fills the labels once, and RestartCountdownTimer then
            // fills them again and starts the ticking.
            Show1RingOr4RingUI(AppSettings.Show4Rings);
            RestartCountdownTimer();

            // Until a date is saved, the full setup view covers the page, not only its pickers.
            if (!AppSettings.DepartureDateSaved)
            {
                ShowFirstTimeUserInfoView(false);
            }
        }

        /// <summary>
        /// The moment counted down to: the departure date, plus its time under the new look.
        /// </summary>
        static DateTime CountdownTarget =>
            AppSettings.ShowNewMainPageUI ? AppSettings.DepartureDate + AppSettings.DepartureTime : AppSettings.DepartureDate;

        /// <summary>
        /// The ring values from now until the target, never below zero: one ring is the calendar
        /// days left; four rings split the time left into days, hours, minutes and seconds.
        /// </summary>
        static int[] CountdownRings(DateTime now, DateTime target, bool fourRings)
        {
            // A target in the past or exactly now gives zeros rather than negatives: [0] for one
            // ring, [0,0,0,0] for four.
            if (target <= now)
            {
                return new int[fourRings ? 4 : 1];
            }
            if (!fourRings)
            {
                // Counts calendar days between the two dates and ignores the clock: at 23:00 with
                // a target of tomorrow at 00:00, this gives 1.
                return new[] { (target.Date - now.Date).Days };
            }
            // Example: a target 2 days, 3 hours, 4 minutes and 5.7 seconds away gives [2, 3, 4,
            // 5]; the fraction of a second is dropped.
            var timeLeft = target - now;
            return new[] { timeLeft.Days, timeLeft.Hours, timeLeft.Minutes, timeLeft.Seconds };
        }

        string CountdownText()
        {
            var rings = CountdownRings(DateTime.Now, CountdownTarget, AppSettings.Show4Rings);
            // Reads the target label that UpdateCountdown sets, so the text is right only after an
            // update. With one ring it reads like "5 Days until " followed by that label's date.
            return string.Join(" ", rings.Select((value, i) => $"{value} {RingNames[i]}")) + " until " + CountdownTargetLabel.Text;
        }

        void UpdateCountdown()
        {
            var target = CountdownTarget;
            // The label shows a time only under the new look, matching whether CountdownTarget
            // adds DepartureTime.
            CountdownTargetLabel.Text = target.ToString(AppSettings.ShowNewMainPageUI ? "dddd, MMMM d, yyyy h:mm tt" : "dddd, MMMM d, yyyy");
            var labels = new[] { DaysLabel, HoursLabel, MinutesLabel, SecondsLabel };
            var rings = CountdownRings(DateTime.Now, target, AppSettings.Show4Rings);
            // Loops over the ring count, so with one ring only DaysLabel changes and the hidden
            // labels keep their last values.
            for (int i = 0; i < rings.Length; i++)
            {
                labels[i].Text = rings[i].ToString();
            }
        }

        /// <summary>
        /// Shows the countdown now and ticks it every second; a newer run stops the older timer at
        /// its next tick.
        /// </summary>
        public void RestartCountdownTimer()
        {
            // Taking a new run number first means every earlier timer sees the mismatch at its
            // next tick and returns false before updating, which ends it.
            var run = ++countdownTimerRun;
            // The immediate update makes the labels right before the first tick, a second later.
            UpdateCountdown();
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                if (run != countdownTimerRun)
                {
                    return false;
                }
                UpdateCountdown();
                return true;
            });
        }

        public void ShowOrHideMainPageControlPanels(bool showControlPanel)
        {
            ControlPanel.IsVisible = showControlPanel;
        }

        /// <summary>
        /// The new look adds the departure time to the target, so the countdown starts over.
        /// </summary>
        public void ShowOrHideNewMainPageUI(bool showNewUI)
        {
            // CountdownTarget reads ShowNewMainPageUI from AppSettings, so that setting must
            // already be saved when this runs.
            RestartCountdownTimer();
        }

        public void Show1RingOr4RingUI(bool show4Rings)
        {
            // Only visibility is set here. The ring count comes from AppSettings.Show4Rings inside
            // UpdateCountdown, so that setting must be saved first.
            HoursRing.IsVisible = MinutesRing.IsVisible = SecondsRing.IsVisible = show4Rings;
            UpdateCountdown();
        }

        public void StartDatePicker_Unfocused(object sender, FocusEventArgs e)
        {
            // Reads the bridged picker, so BridgedDatePicker must be set before the picker loses
            // focus. Saving also marks first-time setup as done.
            AppSettings.DepartureDate = BridgedDatePicker.Date;
            AppSettings.DepartureDateSaved = true;
            RestartCountdownTimer();
        }

        void MenuButton_Clicked(object sender, EventArgs e)
        {
            OpenFlyout?.Invoke();
        }

        void SetDateButton_Clicked(object sender, EventArgs e)
        {
            OpenStartDatePickerBridge?.Invoke();
        }

        /// <summary>
        /// Lays FirstTimeUserInfoView over the page; its Done saves the date (the time is saved by
        /// its binding), brings the menu's pickers in step, restarts the countdown and removes it.
        /// </summary>
        void ShowFirstTimeUserInfoView(bool onlyShowDateAndTimePickers)
        {
            // A second request while the overlay is showing is ignored, even one asking for the
            // other mode.
            if (firstTimeUserInfoView != null)
            {
                return;
            }
            CloseFlyout?.Invoke();
            firstTimeUserInfoView = new FirstTimeUserInfoView(onlyShowDateAndTimePickers);
            firstTimeUserInfoView.FirstTimeUserInfoDoneClickedAction = () =>
            {
                // popDatePickerDate is read when Done is tapped, not when the view was created.
                AppSettings.DepartureDate = firstTimeUserInfoView.popDatePickerDate;
                AppSettings.DepartureDateSaved = true;
                if (BridgedDatePicker != null)
                {
                    BridgedDatePicker.Date = AppSettings.DepartureDate;
                    BridgedTimePicker.Time = AppSettings.DepartureTime;
                }
                // Removing the view and clearing the field lets ShowFirstTimeUserInfoView open it
                // again later.
                PageLayout.Children.Remove(firstTimeUserInfoView);
                firstTimeUserInfoView = null;
                RestartCountdownTimer();
            };
            PageLayout.Children.Add(firstTimeUserInfoView);
        }

        #region menu actions

        public void OpenDateAndTimePopUp()
        {
            ShowFirstTimeUserInfoView(true);
        }

        public async void OpenImageLayoutPage()
        {
            await Navigation.PushAsync(new PhotoGridPage());
        }

        public async void OpenWeatherPage()
        {
            await Navigation.PushAsync(new WeatherPages.Weather());
        }

        public async void OpenPackingListPage()
        {
            await Navigation.PushAsync(new PackingListPage());
        }

        public async void OpenFullScreenSlideshowPage()
        {
            await Navigation.PushAsync(new FullScreenSlideshowPage());
        }

        public void OpenNotificationListPage()
        {
            OpenMenuTitlePage(MainPageMenuEnum.PlanningResources);
        }

        public void OpenBlogRssFeedPage()
        {
            OpenMenuTitlePage(MainPageMenuEnum.DisneyNews);
        }

        public void OpenSettingsPage()
        {
            OpenMenuTitlePage(MainPageMenuEnum.Settings);
        }

        public void OpenTriviaPage()
        {
            OpenMenuTitlePage(MainPageMenuEnum.Trivia);
        }

        public void OpenVoteForNextFeaturePage()
        {
            OpenMenuTitlePage(MainPageMenuEnum.VoteForNextFeature);
        }

        public void OpenYouTubePage()
        {
            OpenMenuTitlePage(MainPageMenuEnum.Videos);
        }

        /// <summary>
        /// The pages behind these entries are not part of the shared code: a plain page with the
        /// entry's title stands in their place.
        /// </summary>
        async void OpenMenuTitlePage(MainPageMenuEnum menuID)
        {
            await Navigation.PushAsync(new MenuTitlePage(new HamburgerMenuItem(menuID).Title));
        }

        public async void Share_Clicked()
        {
            await DependencyService.Get<IXamarinEssentialsShare>().ShareAppStoreListing();
        }

        /// <summary>
        /// Runs the same store-listing share as Share_Clicked.
        /// </summary>
        public async void UnlockPremiumForFreeSHARE()
        {
            await DependencyService.Get<IXamarinEssentialsShare>().ShareAppStoreListing();
        }

        public async void ShareMiniWidget_Clicked()
        {
            // Shares the same text the countdown shows, with the app name as the share title.
            await Share.RequestAsync(new ShareTextRequest(CountdownText(), AppSettings.CurrentAppNameText));
        }

        public async void AddWidgetToHomeScreen()
        {
            var widgetChoice = await DisplayActionSheet("Choose A Widget", "Cancel", null, Enum.GetNames(typeof(WSWidgetTypeEnum)));
            // A dismissed sheet returns null, which becomes an empty string and is dropped, as is
            // any text that is not a WSWidgetTypeEnum name.
            if (Enum.IsDefined(typeof(WSWidgetTypeEnum), widgetChoice ?? ""))
            {
                DependencyService.Get<IUpdateWidget>().AddWidgetToHomeScreen(widgetChoice);
            }
        }

        public async void AppHelp()
        {
            await DisplayAlert("App Help", HelpModel.GetHelpDetails(nameof(MainPageMenuEnum.AppHelp)), "OK");
        }

        public void ContactMe()
        {
            EmailDeveloper("Contact");
        }

        public void AskAQuestion()
        {
            EmailDeveloper("Question");
        }

        public void ReportABug()
        {
            EmailDeveloper("Bug Report");
        }

        public void RequestAFeature()
        {
            EmailDeveloper("Feature Request");
        }

        async void EmailDeveloper(string subject)
        {
            // The subject joins the app name and the topic; for example, AskAQuestion gives the
            // app name followed by " - Question".
            await Email.ComposeAsync(new EmailMessage
            {
                Subject = AppSettings.CurrentAppNameText + " - " + subject,
                To = { AppSettings.DeveloperEmail }
            });
        }

        /// <summary>
        /// These links open the web pages only; nothing is unlocked here.
        /// </summary>
        public async void UnlockPremiumForFreeBETA()
        {
            await Launcher.OpenAsync(AppSettings.BetaTestingUrl);
        }

        public async void UnlockPremiumYouTubeSubscribe()
        {
            await Launcher.OpenAsync(AppSettings.YouTubeChannelUrl);
        }

        public async void UnlockPremiumInstagramFollow()
        {
            await Launcher.OpenAsync(AppSettings.InstagramUrl);
        }

        #endregion
    }
}
