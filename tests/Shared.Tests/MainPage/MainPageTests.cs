using System;
using Phone;
using Shared.Models;
using Shared.Pages;
using Shared.Pages.MainPage;
using Shared.Pages.WeatherPages;
using Xamarin.Forms;
using Xunit;

namespace Shared.Tests.MainPage
{
    /// <summary>
    /// The main page through the phone stand-in: countdown, menu, menu actions, set date and time,
    /// first-time questions and starts from a notification.
    /// </summary>
    public class MainPageTests
    {
        /// <summary>
        /// A fresh phone whose first-time questions were answered with this date and time.
        /// </summary>
        static PhoneHost StartWithDate(DateTime date, TimeSpan time)
        {
            // Marking the date saved counts the questions as answered, so the phone opens on the
            // countdown rather than the questions.
            TestData.FreshPhoneDataFolder();
            AppSettings.DepartureDate = date;
            AppSettings.DepartureTime = time;
            AppSettings.DepartureDateSaved = true;
            return PhoneHost.Start();
        }

        static MainPageFlyout Flyout() => (MainPageFlyout)((NavigationPage)Application.Current.MainPage).RootPage;

        /// <summary>
        /// The countdown's target as the page shows it under the new look.
        /// </summary>
        static string Shown(DateTime target) => target.ToString("MMMM d, yyyy h:mm tt");

        static string Ring(PhoneHost phone, string name) => ((MainPageFlyoutDetail)phone.CurrentPage).FindByName<Label>(name).Text;

        [Fact]
        public void CountdownFollowsTheSwitchesAndTicks()
        {
            // Ten days ahead at 23:59:59: at noon today 10 days 11:59:59 remain, so the day ring
            // shows 10.
            var phone = StartWithDate(DateTime.Today.AddDays(10), new TimeSpan(23, 59, 59));

            Assert.Contains("Seconds", phone.Run("show"));
            Assert.Equal("10", Ring(phone, "DaysLabel"));
            var seconds = Ring(phone, "SecondsLabel");
            // The seconds ring must change with no command, so the countdown ticks by itself.
            TestData.WaitUntil(() => Ring(phone, "SecondsLabel") != seconds);

            // Without the time the target is midnight: 9 whole days, but 10 calendar days.
            phone.Run("set NewMainPageUISwitch off");
            Assert.Equal("9", Ring(phone, "DaysLabel"));
            // Without the rings the seconds go, while the Set Date button stays until the control
            // panel's switch goes off.
            var screen = phone.Run("set FourRingsSwitch off");
            Assert.Equal("10", Ring(phone, "DaysLabel"));
            Assert.DoesNotContain("Seconds", screen);
            Assert.Contains("[Set Date]", screen);
            Assert.DoesNotContain("[Set Date]", phone.Run("set ControlPanelSwitch off"));
            Assert.False(AppSettings.ShowMainPageControlPanel || AppSettings.Show4Rings || AppSettings.ShowNewMainPageUI);
        }

        [Fact]
        public void EveryMenuActionDoesWhatItSays()
        {
            var phone = StartWithDate(DateTime.Today.AddDays(3), TimeSpan.Zero);

            // Each entry pushes a page of the given type; back must return to the countdown page.
            foreach (var (entry, type) in new[] { ("Select Photos", typeof(PhotoGridPage)), ("Weather", typeof(Weather)),
                ("Packing List", typeof(PackingListPage)), ("Full Screen Slideshow", typeof(FullScreenSlideshowPage)) })
            {
                phone.Run("tap " + entry);
                Assert.IsType(type, phone.CurrentPage);
                phone.Run("back");
                Assert.IsType<MainPageFlyoutDetail>(phone.CurrentPage);
            }
            foreach (var entry in new[] { "Planning Resources", "Disney News", "Settings", "Trivia", "Vote For Next Feature", "Videos" })
            {
                // These open a MenuTitlePage; afterwards the flyout must be closed and the menu
                // left without a selection, so the same entry can be chosen again.
                Assert.Contains("== MenuTitlePage: " + entry, phone.Run("tap " + entry));
                Assert.False(Flyout().IsPresented);
                Assert.Null(Flyout().FindByName<MainPageFlyoutFlyout>("FlyoutPage").MenuListView.SelectedItem);
                phone.Run("tap Back");
                Assert.IsType<MainPageFlyoutDetail>(phone.CurrentPage);
            }
            // These leave the page in place, so each is matched by part of what the phone prints,
            // such as the mail line or the opened link.
            foreach (var (entry, printed) in new[] {
                ("Share App Download Link", "[phone] share sheet"), ("Spread The Word", "[phone] share sheet"),
                ("Share Mini Widget", "Seconds until"), ("Check For Update", "[phone] check for update"),
                ("Contact Me", "[phone] email to " + AppSettings.DeveloperEmail + ": " + AppSettings.CurrentAppNameText + " - Contact"),
                ("Ask A Question", "- Question"), ("Report A Bug", "- Bug Report"), ("Request A Feature", "- Feature Request"),
                ("Beta Tester", "[phone] open " + AppSettings.BetaTestingUrl), ("Subscribe To YouTube", "[phone] open " + AppSettings.YouTubeChannelUrl),
                ("Follow Us On Instagram", "[phone] open " + AppSettings.InstagramUrl), ("App Help", "ALERT App Help: The main page counts down") })
                Assert.Contains(printed, phone.Run("tap " + entry));
            phone.Run("tap OK");
            // The choice from the action sheet reaches PhoneWidget.AddWidgetToHomeScreen by name,
            // as its printed line shows.
            Assert.Contains("ACTION SHEET Choose A Widget", phone.Run("tap Add Widget To Home Screen"));
            Assert.Contains("[phone] add widget to home screen: CircleSolid", phone.Run("tap CircleSolid"));
            Assert.False(AppSettings.FullApp);
        }

        [Fact]
        public void SetDateAndTimeSavesBothAndRestartsTheCountdown()
        {
            var phone = StartWithDate(DateTime.Today.AddDays(3), TimeSpan.Zero);

            // No YES button shows because the first-time questions already count as answered; only
            // date and time are asked.
            var screen = phone.Run("tap Set Date And Time");
            Assert.Contains("DatePicker popDatePicker", screen);
            Assert.DoesNotContain("[YES]", screen);
            phone.Run("set popDatePicker 2030-01-02");
            phone.Run("set popTimePicker 09:30");
            screen = phone.Run("tap Done");
            Assert.DoesNotContain("popDatePicker", screen);
            Assert.Contains(Shown(new DateTime(2030, 1, 2, 9, 30, 0)), screen);
            // The menu's own date picker shows the saved date, and AppSettings keeps date and time
            // apart.
            Assert.Contains("DatePicker BridgedDatePicker: 2030-01-02", phone.Run("tap Menu"));
            Assert.Equal((new DateTime(2030, 1, 2), new TimeSpan(9, 30, 0)), (AppSettings.DepartureDate, AppSettings.DepartureTime));

            // The menu pickers change the target at once: a new date keeps 9:30, then a new time
            // applies to that date.
            Assert.Contains(Shown(new DateTime(2031, 5, 6, 9, 30, 0)), phone.Run("set BridgedDatePicker 2031-05-06"));
            Assert.Contains(Shown(new DateTime(2031, 5, 6, 10, 15, 0)), phone.Run("set BridgedTimePicker 10:15"));
            Assert.Equal(new DateTime(2031, 5, 6, 10, 15, 0), AppSettings.DepartureDate + AppSettings.DepartureTime);
        }

        [Fact]
        public void FirstStartAsksTheQuestionsAndKeepsTheAnswers()
        {
            TestData.FreshPhoneDataFolder();
            var phone = PhoneHost.Start();
            var date = DateTime.Today.AddDays(40);

            Assert.Contains("Will you be staying at a", phone.Run("show"));
            phone.Run("set popDatePicker " + date.ToString("yyyy-MM-dd"));
            // Done with a date but no hotel answer keeps the questions open and asks again.
            Assert.Contains("Please Answer The Questions Below", phone.Run("tap Done"));
            phone.Run("tap YES");
            Assert.DoesNotContain("staying at a", phone.Run("tap Done"));

            // A second start on the same data folder skips the questions and counts to midnight of
            // the saved date.
            var screen = PhoneHost.Start().Run("show");
            Assert.DoesNotContain("staying at a", screen);
            Assert.Contains(Shown(date), screen);
            Assert.True(AppSettings.DisneyHotel);
        }

        [Fact]
        public void DoneWithoutAHotelQuestionNeedsOnlyTheDate()
        {
            TestData.FreshPhoneDataFolder();
            // The app name, set before the start, decides the questions; this one has no hotel
            // question.
            AppSettings.CurrentAppNameEnum = Enums.AppNameEnum.CountdownToTheBeach;
            var phone = PhoneHost.Start();

            Assert.DoesNotContain("staying at a", phone.Run("show"));
            Assert.Contains("Please Answer The Questions Below", phone.Run("tap Done"));
            phone.Run("set popDatePicker " + DateTime.Today.AddDays(5).ToString("yyyy-MM-dd"));
            // With a date picked, Done alone closes the questions and saves it.
            Assert.DoesNotContain("popDatePicker", phone.Run("tap Done"));
            Assert.True(AppSettings.DepartureDateSaved);
        }

        [Fact]
        public void NotificationsOpenTheirPage()
        {
            TestData.FreshPhoneDataFolder();
            // The argument stands for the notification the app was opened from; only its title
            // reaching the countdown page is checked.
            var phone = PhoneHost.Start("BlogNews");
            Assert.Equal("BlogNews", ((MainPageFlyoutDetail)phone.CurrentPage).CameFromNotificationTitle);
        }
    }
}
