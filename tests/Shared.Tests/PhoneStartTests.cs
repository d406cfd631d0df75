using Phone;
using Shared.Pages.MainPage;
using Xunit;

namespace Shared.Tests
{
    /// <summary>
    /// The app starts on the phone stand-in as a user would see it.
    /// </summary>
    public class PhoneStartTests
    {
        [Fact]
        public void StartShowsTheCountdownPageAndTheMenu()
        {
            TestData.FreshPhoneDataFolder();

            var phone = PhoneHost.Start();
            var screen = phone.Run("show");

            Assert.IsType<MainPageFlyoutDetail>(phone.CurrentPage);
            Assert.Contains("menu (closed): ", screen);
            Assert.Contains("Planning Resources", screen);
            Assert.Contains("Weather", screen);
            Assert.Contains("Set Date And Time", screen);
        }
    }
}
