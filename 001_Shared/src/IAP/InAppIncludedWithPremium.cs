/*
 * Lists the premium features with a Purchase button. A tap hands the page's activity indicator and
 * the page's own type name to PurchaseService.PurchaseApplication, then shows the returned title
 * and message in an alert.
 */
using System;
using Shared.Services;
using Xamarin.Forms;

namespace IAP
{
    /// <summary>
    /// Lists what the premium version holds and buys it through the store.
    /// </summary>
    public class InAppIncludedWithPremium : ContentPage
    {
        /// <summary>
        /// Starts hidden, and the page never changes its visibility itself; only the purchase call
        /// receives it.
        /// </summary>
        private readonly ActivityIndicator activityIndicator = new ActivityIndicator { IsVisible = false };

        public InAppIncludedWithPremium()
        {
            Title = "Premium";

            var purchaseButton = new Button { Text = "Purchase" };
            purchaseButton.Clicked += Purchase_Clicked;

            Content = new StackLayout
            {
                Padding = new Thickness(20),
                Children =
                {
                    new Label { Text = "Included with premium:", FontAttributes = FontAttributes.Bold },
                    new Label { Text = "No ads" },
                    new Label { Text = "The widget slideshow" },
                    new Label { Text = "Slideshow intervals from 10 seconds to 5 minutes" },
                    purchaseButton,
                    activityIndicator
                }
            };
        }

        private async void Purchase_Clicked(object sender, EventArgs e)
        {
            // Each tap starts a new purchase call; nothing here stops a second tap while one is
            // still running.
            var result = await new PurchaseService().PurchaseApplication(activityIndicator, nameof(InAppIncludedWithPremium));
            await DisplayAlert(result.ResponseDialogTitle, result.ResponseDialogMessage, "OK");
        }
    }
}
