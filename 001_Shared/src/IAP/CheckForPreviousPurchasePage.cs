/*
 * Each time the page appears, it asks PurchaseService whether the item was bought before and
 * replaces its placeholder label text with the answer.
 */
using Shared.Services;
using Xamarin.Forms;

namespace IAP
{
    /// <summary>
    /// Asks the store whether premium was bought before and says what it found.
    /// </summary>
    public class CheckForPreviousPurchasePage : ContentPage
    {
        private readonly Label resultLabel = new Label { Text = "Checking the store for a previous purchase..." };

        public CheckForPreviousPurchasePage()
        {
            Title = "Already Purchased";
            Content = new StackLayout { Padding = new Thickness(20), Children = { resultLabel } };
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // A new PurchaseService is made on every appearance, and the label keeps its
            // placeholder until this call returns.
            var purchased = await new PurchaseService().WasItemPurchased();
            resultLabel.Text = purchased
                ? "Your purchase was found: premium is restored."
                : "No previous purchase was found.";
        }
    }
}
