/*
 * Defines a data template, held in a field of the Weather page, that renders a place-match item as
 * a rounded card. The card shows a location icon beside two labels bound to the item's MainText
 * and SecondaryText.
 */
using Xamarin.Forms;

namespace Shared.Pages.WeatherPages
{
    public partial class Weather : ContentPage
    {
        /// <summary>
        /// The lambda runs once per created cell, so each row gets its own labels and bindings.
        /// Bindings resolve by property-name strings against the item set as binding context, so a
        /// renamed property just leaves the label blank.
        /// </summary>
        private DataTemplate currentPlaceMatchDataTemplate = new DataTemplate(() =>
        {
            var mainTextLabel = new Label
            {
                LineBreakMode = LineBreakMode.MiddleTruncation,
                TextColor = Color.White
            };
            mainTextLabel.SetBinding(Label.TextProperty, "MainText");

            var secondaryTextLabel = new Label
            {
                LineBreakMode = LineBreakMode.MiddleTruncation,
                TextColor = Color.AntiqueWhite
            };
            secondaryTextLabel.SetBinding(Label.TextProperty, "SecondaryText");

            var frame = new Frame()
            {
                Margin = new Thickness(5, 5, 5, 5),
                CornerRadius = 10,
                Padding = new Thickness(10, 10, 10, 10),
                Content = new Grid()
                {
                    Padding = new Thickness(0, 0, 0, 0),
                    RowSpacing = 2,
                    ColumnSpacing = 15,
                    RowDefinitions = {
                        new RowDefinition
                        {
                            Height = new GridLength(1, GridUnitType.Auto)
                        },
                        new RowDefinition
                        {
                            Height = new GridLength(1, GridUnitType.Auto)
                        }},
                    ColumnDefinitions = {
                        new ColumnDefinition
                        {
                            // The Auto column shrinks to the icon's width, and the Star column
                            // gives the labels all remaining width, where middle truncation
                            // applies.
                            Width = new GridLength(1, GridUnitType.Auto)
                        },
                        new ColumnDefinition
                        {
                            Width = new GridLength(1, GridUnitType.Star)
                        }},
                    Children = {
                        {
                            new Image {
                                // The span arguments that follow (columns 0 to 1, rows 0 to 2) put
                                // the icon in the first column across both rows, centred beside
                                // the two labels.
                                Source = "ic_location",
                                HeightRequest = 20,
                                WidthRequest = 20,
                                VerticalOptions = LayoutOptions.Center
                            }, 0, 1, 0, 2
                        },
                        { mainTextLabel, 1, 0 },
                        { secondaryTextLabel, 1, 1 }
                    },
                }
            };
            
            // A dynamic resource, unlike a fixed color, lets the background follow later changes
            // to the value stored under this key.
            frame.SetDynamicResource(BackgroundColorProperty, "SelectedAppThemeColor");

            // The frame is wrapped in a ViewCell because the template must produce a cell, not a
            // bare view.
            return new ViewCell() { View = frame };
        });
    }
}
