/*
 * Connects the menu pane (named FlyoutPage) and the detail pane (MainPageFlyoutDetail) of a
 * Xamarin.Forms flyout page, which interact only through the wiring set up here. The constructor
 * hands the notification title to the detail pane. It routes the detail pane's open and close
 * requests to IsPresented, relays the menu pane's UI and timer events to detail handlers, and
 * shares the menu pane's date and time pickers with the detail pane. It then gives every menu item
 * an action on the detail pane, chosen by its menu id. Selecting an item hides the flyout and runs
 * that action.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Pages.MainPage;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MainPageFlyout : FlyoutPage
{
    public MainPageFlyout(string cameFromNotificationTitle = "")
    {
        // This must run first because it creates the named elements FlyoutPage and
        // MainPageFlyoutDetail that every following line dereferences.
        InitializeComponent();

        // The title is passed through unchanged before any other wiring, so the detail pane
        // already holds it when the events below are connected.
        MainPageFlyoutDetail.CameFromNotificationTitle = cameFromNotificationTitle;

        FlyoutPage.MenuListView.ItemSelected += HamburgerMenuListView_ItemSelected;

        // The detail pane cannot set IsPresented itself, so it raises these events and this page
        // toggles the flyout.
        MainPageFlyoutDetail.OpenFlyout += OpenFlyout;
        MainPageFlyoutDetail.CloseFlyout += CloseFlyout;

        //Hookup the menu
        MainPageFlyoutDetail.HamburgerMenuListView = FlyoutPage.MenuListView;

        // The menu pane raises these events and the detail pane handles them, so this page acts
        // only as the relay between the two panes.
        FlyoutPage.ShowOrHideMainPageControlPanels += MainPageFlyoutDetail.ShowOrHideMainPageControlPanels;
        FlyoutPage.ShowOrHideNewMainPageUI += MainPageFlyoutDetail.ShowOrHideNewMainPageUI;
        FlyoutPage.Show1RingOr4RingUI += MainPageFlyoutDetail.Show1RingOr4RingUI;
        FlyoutPage.RestartCountdownTimer += MainPageFlyoutDetail.RestartCountdownTimer;

        // Both panes use the same picker instance. The detail pane reacts when the picker loses
        // focus, and the detail pane's request to open the date picker is handled by the menu
        // pane, which owns the control.
        MainPageFlyoutDetail.BridgedDatePicker = FlyoutPage.BridgedDatePicker;

        MainPageFlyoutDetail.BridgedDatePicker.Unfocused += MainPageFlyoutDetail.StartDatePicker_Unfocused;
        MainPageFlyoutDetail.OpenStartDatePickerBridge += FlyoutPage.OpenStartDatePicker;
        MainPageFlyoutDetail.BridgedTimePicker = FlyoutPage.BridgedTimePicker;

        // This reads the menu's ItemsSource, so it runs only after InitializeComponent. Items
        // added to the list later do not get an action from here.
        MapHamburgerMenuItemActionsToDetailsPage();
    }

    private void MapHamburgerMenuItemActionsToDetailsPage()
    {
        foreach (var section in FlyoutPage.MenuListView.ItemsSource)
        {
            // ItemsSource is grouped, and each section is cast to HamburgerMenuItemListModel, so a
            // section of any other type throws InvalidCastException.
            foreach (Models.HamburgerMenuItem item in (Models.HamburgerMenuItemListModel)section)
            {
                // Each case stores a method group of the detail pane as the delegate, which
                // HamburgerMenuListView_ItemSelected later invokes.
                switch (item.MainPageMenuID)
                {
                    case Enums.MainPageMenuEnum.PlanningResources:
                        item.MenuAction = MainPageFlyoutDetail.OpenNotificationListPage;
                        break;
                    case Enums.MainPageMenuEnum.DisneyNews:
                        item.MenuAction = MainPageFlyoutDetail.OpenBlogRssFeedPage;
                        break;
                    case Enums.MainPageMenuEnum.PackingList:
                        item.MenuAction = MainPageFlyoutDetail.OpenPackingListPage;
                        break;
                    case Enums.MainPageMenuEnum.SelectPhotos:
                        item.MenuAction = MainPageFlyoutDetail.OpenImageLayoutPage;
                        break;
                    case Enums.MainPageMenuEnum.FullScreenSlideshow:
                        item.MenuAction = MainPageFlyoutDetail.OpenFullScreenSlideshowPage;
                        break;
                    case Enums.MainPageMenuEnum.Settings:
                        item.MenuAction = MainPageFlyoutDetail.OpenSettingsPage;
                        break;
                    case Enums.MainPageMenuEnum.Share:
                        item.MenuAction = MainPageFlyoutDetail.Share_Clicked;
                        break;
                    case Enums.MainPageMenuEnum.EmailDeveloper:
                        item.MenuAction = MainPageFlyoutDetail.ContactMe;
                        break;
                    case Enums.MainPageMenuEnum.AddWidgetToHomeScreen:
                        item.MenuAction = MainPageFlyoutDetail.AddWidgetToHomeScreen;
                        break;
                    case Enums.MainPageMenuEnum.AppHelp:
                        item.MenuAction = MainPageFlyoutDetail.AppHelp;
                        break;
                    case Enums.MainPageMenuEnum.AskAQuestion:
                        item.MenuAction = MainPageFlyoutDetail.AskAQuestion;
                        break;
                    case Enums.MainPageMenuEnum.Trivia:
                        item.MenuAction = MainPageFlyoutDetail.OpenTriviaPage;
                        break;
                    case Enums.MainPageMenuEnum.ReportABug:
                        item.MenuAction = MainPageFlyoutDetail.ReportABug;
                        break;
                    case Enums.MainPageMenuEnum.RequestAFeature:
                        item.MenuAction = MainPageFlyoutDetail.RequestAFeature;
                        break;
                    case Enums.MainPageMenuEnum.UnlockPremiumForFreeBeta:
                        item.MenuAction = MainPageFlyoutDetail.UnlockPremiumForFreeBETA;
                        break;
                    case Enums.MainPageMenuEnum.ShareMiniWidget:
                        item.MenuAction = MainPageFlyoutDetail.ShareMiniWidget_Clicked;
                        break;
                    case Enums.MainPageMenuEnum.UnlockPremiumForFreeShare:
                        item.MenuAction = MainPageFlyoutDetail.UnlockPremiumForFreeSHARE;
                        break;
                    case Enums.MainPageMenuEnum.UnlockPremiumYouTubeSubscribe:
                        item.MenuAction = MainPageFlyoutDetail.UnlockPremiumYouTubeSubscribe;
                        break;
                    case Enums.MainPageMenuEnum.UnlockPremiumInstagramFollow:
                        item.MenuAction = MainPageFlyoutDetail.UnlockPremiumInstagramFollow;
                        break;
                    case Enums.MainPageMenuEnum.VoteForNextFeature:
                        item.MenuAction = MainPageFlyoutDetail.OpenVoteForNextFeaturePage;
                        break;
                    case Enums.MainPageMenuEnum.Videos:
                        item.MenuAction = MainPageFlyoutDetail.OpenYouTubePage;
                        break;
                    case Enums.MainPageMenuEnum.Weather:
                        item.MenuAction = MainPageFlyoutDetail.OpenWeatherPage;
                        break;
                    case Enums.MainPageMenuEnum.SetDateAndTime:
                        item.MenuAction = MainPageFlyoutDetail.OpenDateAndTimePopUp;
                        break;
                    // An id with no case keeps whatever MenuAction it already had.
                    default:
                        break;
                }
            }
        }
    }

    void HamburgerMenuListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
    {
        var item = (Models.HamburgerMenuItem)((ListView)sender).SelectedItem;

        // The null check is needed because clearing SelectedItem below raises ItemSelected again
        // with no selected item, and this check ends that second call.
        if (item != null)
        {
            IsPresented = false;
            // The flyout is hidden before the action runs. Clearing the selection afterwards lets
            // the same item be picked again, since ItemSelected only fires when the selection
            // changes.
            item.MenuAction();

            ((ListView)sender).SelectedItem = null;
        }
    }

    /// <summary>
    /// Handles the detail pane's OpenFlyout event.
    /// </summary>
    void OpenFlyout()
    {
        IsPresented = true;
    }

    /// <summary>
    /// Handles the detail pane's CloseFlyout event.
    /// </summary>
    void CloseFlyout()
    {
        IsPresented = false;
    }
}
