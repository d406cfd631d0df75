using System;
using Xamarin.Forms;

namespace Shared.Pages.MainPage
{
    /// <summary>
    /// A plain page with a menu entry's title and a way back, for entries whose pages the shared
    /// code does not hold.
    /// </summary>
    public class MenuTitlePage : ContentPage
    {
        public MenuTitlePage(string menuTitle)
        {
            Title = menuTitle;
            var backButton = new Button { Text = "Back", HorizontalOptions = LayoutOptions.Start };
            backButton.Clicked += async (sender, e) => await Navigation.PopAsync();
            Content = new StackLayout
            {
                Padding = 10,
                Children = { backButton, new Label { Text = menuTitle, FontSize = 22, HorizontalOptions = LayoutOptions.Center } }
            };
        }
    }
}
