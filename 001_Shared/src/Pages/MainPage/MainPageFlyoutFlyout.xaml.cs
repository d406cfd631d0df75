using Shared.Enums;
using Shared.Interfaces;
using Shared.Models;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Pages.MainPage
{
    /// <summary>
    /// The side menu: its entries, the switches that shape the main page and the date and time
    /// pickers. MainPageFlyout gives the entries their actions and joins the events to the detail
    /// page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPageFlyoutFlyout : ContentPage
    {
        public event Action<bool> ShowOrHideMainPageControlPanels;
        public event Action<bool> ShowOrHideNewMainPageUI;
        public event Action<bool> Show1RingOr4RingUI;
        public event Action RestartCountdownTimer;

        public MainPageFlyoutFlyout()
        {
            InitializeComponent();

            var sections = new[]
            {
                new HamburgerMenuItemListModel("My Countdown", MainPageMenuEnum.SetDateAndTime, MainPageMenuEnum.SelectPhotos,
                    MainPageMenuEnum.FullScreenSlideshow, MainPageMenuEnum.AddWidgetToHomeScreen, MainPageMenuEnum.ShareMiniWidget),
                new HamburgerMenuItemListModel("Plan", MainPageMenuEnum.PlanningResources, MainPageMenuEnum.DisneyNews,
                    MainPageMenuEnum.PackingList, MainPageMenuEnum.Weather, MainPageMenuEnum.Trivia, MainPageMenuEnum.Videos),
                new HamburgerMenuItemListModel("App", MainPageMenuEnum.Settings, MainPageMenuEnum.Share, MainPageMenuEnum.CheckForUpdate,
                    MainPageMenuEnum.AppHelp, MainPageMenuEnum.VoteForNextFeature),
                new HamburgerMenuItemListModel("Contact", MainPageMenuEnum.EmailDeveloper, MainPageMenuEnum.AskAQuestion,
                    MainPageMenuEnum.ReportABug, MainPageMenuEnum.RequestAFeature),
                new HamburgerMenuItemListModel("Support Us", MainPageMenuEnum.UnlockPremiumForFreeBeta, MainPageMenuEnum.UnlockPremiumForFreeShare,
                    MainPageMenuEnum.UnlockPremiumYouTubeSubscribe, MainPageMenuEnum.UnlockPremiumInstagramFollow),
            };

            // MainPageFlyout maps every other entry; this one asks the phone itself.
            sections.SelectMany(section => section).First(item => item.MainPageMenuID == MainPageMenuEnum.CheckForUpdate).MenuAction =
                () => DependencyService.Get<IUpdateWidget>().CheckForUpdate();

            MenuListView.ItemsSource = sections;

            ControlPanelSwitch.IsToggled = AppSettings.ShowMainPageControlPanel;
            NewMainPageUISwitch.IsToggled = AppSettings.ShowNewMainPageUI;
            FourRingsSwitch.IsToggled = AppSettings.Show4Rings;
            BridgedDatePicker.Date = AppSettings.DepartureDate;
            BridgedTimePicker.Time = AppSettings.DepartureTime;
            TimePickerLayout.IsVisible = AppSettings.ShowNewMainPageUI;
        }

        /// <summary>
        /// Opens the date picker; its Unfocused event (joined to the detail page) saves the date.
        /// </summary>
        public void OpenStartDatePicker()
        {
            BridgedDatePicker.Focus();
        }

        void ControlPanelSwitch_Toggled(object sender, ToggledEventArgs e)
        {
            AppSettings.ShowMainPageControlPanel = e.Value;
            ShowOrHideMainPageControlPanels?.Invoke(e.Value);
        }

        /// <summary>
        /// The new look counts down to the time as well as the date, so the time picker shows with it.
        /// </summary>
        void NewMainPageUISwitch_Toggled(object sender, ToggledEventArgs e)
        {
            AppSettings.ShowNewMainPageUI = e.Value;
            TimePickerLayout.IsVisible = e.Value;
            ShowOrHideNewMainPageUI?.Invoke(e.Value);
        }

        void FourRingsSwitch_Toggled(object sender, ToggledEventArgs e)
        {
            AppSettings.Show4Rings = e.Value;
            Show1RingOr4RingUI?.Invoke(e.Value);
        }

        void BridgedTimePicker_Unfocused(object sender, FocusEventArgs e)
        {
            AppSettings.DepartureTime = BridgedTimePicker.Time;
            RestartCountdownTimer?.Invoke();
        }
    }
}
