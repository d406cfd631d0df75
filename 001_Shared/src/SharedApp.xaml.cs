using Shared.Pages.MainPage;
using Shared.Pages.WeatherPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared
{
    /// <summary>
    /// The app shared by every countdown app: its resources and its first page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SharedApp : Application
    {
        public SharedApp() : this("")
        {
        }

        /// <summary>
        /// A tap on a notification starts the app with that notification's name: the Weather
        /// notification opens the Weather page, which puts the main page beneath it; any other
        /// name opens the main page for that notification.
        /// </summary>
        public SharedApp(string notification)
        {
            InitializeComponent();

            Page firstPage = notification == "Weather"
                ? new Weather(notification)
                : new MainPageFlyout(notification ?? "");
            MainPage = new NavigationPage(firstPage);
        }
    }
}
