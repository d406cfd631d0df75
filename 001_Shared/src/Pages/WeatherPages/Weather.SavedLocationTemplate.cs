/*
 * Builds the row template for the saved weather locations list. Each row is a rounded,
 * theme-tinted frame holding a location icon, the item's description and a trash button. Tapping
 * the description runs a command bound on the item, with the item as its parameter. The button
 * calls the page's DeleteWeatherLocation_Clicked handler and shows only when the item's CanDelete
 * is true.
 */
using Shared.Pages.WeatherPages.ViewModels;
using Shared.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace Shared.Pages.WeatherPages
{
    public partial class Weather : ContentPage
    {
        private DataTemplate CreateSavedWeatherLocationTemplate()
        {
            // The factory runs once per created cell, so each row gets its own controls and
            // gesture recognizer.
            return new DataTemplate(() =>
            {
                var frame = new Frame
                {
                    Padding = new Thickness(15, 5, 20, 5),
                    Margin = new Thickness(20, 10),
                    HorizontalOptions = LayoutOptions.Center,
                    CornerRadius = 15
                };
                // A dynamic resource keeps the tint in step when SelectedAppThemeColor is replaced
                // at runtime, unlike a one-time lookup.
                frame.SetDynamicResource(VisualElement.BackgroundColorProperty, "SelectedAppThemeColor");

                var stack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                var locationIcon = new Image
                {
                    Source = "ic_location",
                    HeightRequest = 20,
                    WidthRequest = 20,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start
                };
                stack.Children.Add(locationIcon);

                var descriptionLabel = new Label
                {
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Padding = new Thickness(10, 0),
                    Margin = new Thickness(0, 0, 5, 0)
                };
                // The path resolves against the row item, reading its WeatherLocation then
                // Description.
                descriptionLabel.SetBinding(Label.TextProperty, "WeatherLocation.Description");

                var tapGesture = new TapGestureRecognizer();
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "SavedWeatherLocation_TappedCommand2");
                // "." binds the whole row item, so the command receives the item itself.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                descriptionLabel.GestureRecognizers.Add(tapGesture);
                stack.Children.Add(descriptionLabel);

                var deleteButton = new Button
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    WidthRequest = 30,
                    HeightRequest = 30,
                    Padding = new Thickness(0),
                    BackgroundColor = Color.Transparent
                };
                deleteButton.SetBinding(VisualElement.IsVisibleProperty, "CanDelete");
                deleteButton.SetBinding(Button.CommandParameterProperty, ".");
                // The button uses a Clicked handler, not a Command; CommandParameter still carries
                // the row item.
                deleteButton.Clicked += DeleteWeatherLocation_Clicked;
                // Page resources are searched before application resources; if neither has the
                // key, the button shows no image.
                if (Resources.TryGetValue("TrashCanDeleteIcon", out var trashIcon)
                    || (Application.Current != null && Application.Current.Resources.TryGetValue("TrashCanDeleteIcon", out trashIcon)))
                {
                    // The cast throws if the resource is not an ImageSource.
                    deleteButton.ImageSource = (ImageSource)trashIcon;
                }
                stack.Children.Add(deleteButton);

                frame.Content = stack;

                // The frame is wrapped in a ViewCell, the cell type that hosts an arbitrary View.
                return new ViewCell { View = frame };
            });
        }
    }
}
