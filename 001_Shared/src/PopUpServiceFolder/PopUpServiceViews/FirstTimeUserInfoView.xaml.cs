/*
 * Collects first-run answers in a popup: a departure date and, for Disney countdowns, whether the
 * user stays at a Disney hotel, then hands control back through
 * FirstTimeUserInfoDoneClickedAction. The constructor picks either the full form or a
 * date-and-time-only mode and animates the frame into view. The picker's unfocus handler and the
 * yes/no handler set flags that Done_Clicked checks before firing the action. The hotel answer
 * goes straight into AppSettings, while the date is only exposed through popDatePickerDate for the
 * caller to read.
 */
using Shared.Models;
using System;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.PopUpServiceFolder.PopUpServiceViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstTimeUserInfoView : ContentView
    {
        /// <summary>
        /// Must be assigned before the user taps Done, since Done_Clicked invokes it directly.
        /// </summary>
        public Action FirstTimeUserInfoDoneClickedAction;
        /// <summary>
        /// Filled when the picker loses focus or, in date-only mode, when Done is tapped.
        /// </summary>
        public DateTime popDatePickerDate;
        private bool popDateSelected = false;
        private bool popDisneyHotelSelected = false;
        private bool onlyShowDateAndTime = false;

        public FirstTimeUserInfoView(bool onlyShowDateAndTimePickers = false)
        {
            onlyShowDateAndTime = onlyShowDateAndTimePickers;
            InitializeComponent();

            BindingContext = new AppSettingsModel();

            if (onlyShowDateAndTime)
            {
                topPanel.IsVisible = false;
                // Preloads the saved departure date so Done can accept it unchanged in date-only
                // mode.
                popDatePicker.Date = AppSettings.DepartureDate;
            }

            if (!AppSettings.ShowNewMainPageUI)
            {
                TimePickerStackLayout.IsVisible = false;
            }

            // The animation is posted to the main thread rather than run inside the constructor.
            Task task = new Task(() =>
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // Shrinks the frame to 10% and hides it almost at once, then shows it and
                    // grows and fades it in together over 200 ms.
                    await firstTimeInfoFrame.ScaleTo(0.1, 1);   
                    await firstTimeInfoFrame.FadeTo(0, 0);
                    firstTimeInfoFrame.IsVisible = true;
                    await Task.WhenAll(firstTimeInfoFrame.FadeTo(1, 200, Easing.CubicIn), firstTimeInfoFrame.ScaleTo(1, 200));
                });
            });
            task.Start();
        }

        void YesNo_Clicked(System.Object sender, System.EventArgs e)
        {
            // Matches the button's exact text, so other text changes no style or setting yet still
            // marks the question answered below.
            switch ((sender as Button).Text)
            {
                case "YES":
                    btnYes.BorderColor = Color.FromHex("#00BCD4");
                    btnYes.BorderWidth = 3;
                    btnNo.BorderColor = Color.DarkGray;
                    btnNo.BorderWidth = 1;
                    AppSettings.DisneyHotel = true;
                    break;

                case "NO":
                    btnNo.BorderColor = Color.FromHex("#00BCD4");
                    btnNo.BorderWidth = 3;
                    btnYes.BorderColor = Color.DarkGray;
                    btnYes.BorderWidth = 1;
                    AppSettings.DisneyHotel = false;
                    break;

            }

            popDisneyHotelSelected = true;
        }

        async void Done_Clicked(System.Object sender, System.EventArgs e)
        {

            // An untouched picker still counts in date-only mode, using its preloaded date.
            if (onlyShowDateAndTime && !popDateSelected)
            {
                popDateSelected = true;
                popDatePickerDate = popDatePicker.Date;
            }
            
            if(!onlyShowDateAndTime) { 
                // The hotel question only blocks completion when the countdown is a Disney one.
                if (!popDateSelected || (AppSettings.IsDisneyCountdown && !popDisneyHotelSelected))
                {
                    lblPopError.Text = "Please Answer The Questions Below";
                    lblPopError.IsVisible = true;
                    // Fades the message out and back in to draw the eye to it.
                    await lblPopError.FadeTo(0, 250, Easing.BounceIn);
                    await lblPopError.FadeTo(1, 250, Easing.BounceOut);
                }
                else
                {
                    FirstTimeUserInfoDoneClickedAction();
                }
            }
            else
            {
                FirstTimeUserInfoDoneClickedAction();
            }
        }

        void PopDatePicker_Unfocused(System.Object sender, Xamarin.Forms.FocusEventArgs e)
        {
            popDateSelected = true;
            popDatePickerDate = popDatePicker.Date;
        }

        void PopDatePicker_Focused(System.Object sender, Xamarin.Forms.FocusEventArgs e)
        {
            // Refreshes the minimum to the current time on each focus, so past dates cannot be
            // chosen.
            popDatePicker.MinimumDate = DateTime.Now;
        }

        public void Help_Tapped(object sender, EventArgs e)
        {
            HelpModel.GetHelpDetails(((ImageButton)sender).CommandParameter.ToString());
        }
        
        void OnExpanderTapped(System.Object sender, System.EventArgs e)
        {
        }
    }
}
