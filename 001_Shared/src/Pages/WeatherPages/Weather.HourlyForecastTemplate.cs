/*
 * Builds in code the item template for the weather page's hourly forecast list. Each item is a
 * stack holding an ad banner frame and a rounded forecast card, and two bound visibility flags
 * decide which of them a record shows. The card lists date and hour, an icon, the temperature with
 * a unit image, the conditions and four detail columns. CreateDetailColumn builds each detail
 * column and takes its icon from FindImageResource. Item bindings resolve against each record,
 * while the page itself binds to the shared weather view model.
 */
using Shared.CustomControls;
using Shared.Enums;
using Shared.Pages.WeatherPages.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Pages.WeatherPages
{
    public partial class Weather : ContentPage
    {
        /// <summary>
        /// Fixed text colours shared by every generated item, so each item does not parse the hex
        /// strings again.
        /// </summary>
        private static readonly Color DateHourColor = Color.FromHex("#757575");
        private static readonly Color CaptionColor = Color.FromHex("#7D7D7D");

        public Weather()
        {
            InitializeComponent();

            // Set after InitializeComponent, so the controls built from the page markup already
            // exist when their bindings first resolve against the shared view model.
            BindingContext = AppData.Appdata.WeatherViewModel;
        }

        /// <summary>
        /// Each read returns a new DataTemplate. The list calls LoadHourlyForecastItem once for
        /// each item view it creates, so no two records share controls.
        /// </summary>
        private DataTemplate HourlyForecastTemplate => new DataTemplate(LoadHourlyForecastItem);

        private object LoadHourlyForecastItem()
        {
            var root = new StackLayout();

            var adFrame = new Frame
            {
                BackgroundColor = Color.Transparent,
                Padding = new Thickness(0),
                Content = new AdBanner
                {
                    AdBannerSize = AdBannerSizesEnum.MediumRectangle,
                    AdBannerType = AdBannerTypesEnum.WeatherHours,
                    BackgroundColor = Color.Transparent,
                    WidthRequest = 300,
                    HeightRequest = 250
                }
            };
            // The ad and the card read two separate record properties. If both are true a record
            // shows both, and if both are false it shows neither.
            adFrame.SetBinding(VisualElement.IsVisibleProperty, "ShowAdForThisRecord");
            root.Children.Add(adFrame);

            var cardFrame = new Frame
            {
                BackgroundColor = Color.LightGray,
                CornerRadius = 20f,
                Padding = new Thickness(10)
            };
            cardFrame.SetBinding(VisualElement.IsVisibleProperty, "DontShowAdForThisRecord");

            var card = new StackLayout();

            var dateHourLabel = new Label
            {
                TextColor = DateHourColor,
                TextDecorations = TextDecorations.Underline,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 0, 20, 0)
            };
            dateHourLabel.SetBinding(Label.TextProperty, "DateHour");
            // Applied as a dynamic resource, so the style is looked up by key and the label picks
            // up a replaced style without being rebuilt.
            dateHourLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontLrgToMed");
            card.Children.Add(dateHourLabel);

            var temperatureRow = new StackLayout { Orientation = StackOrientation.Horizontal };

            var icon = new Image
            {
                WidthRequest = 38,
                HeightRequest = 38,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(icon, 1);
            icon.SetBinding(Image.SourceProperty, "IconSource");
            temperatureRow.Children.Add(icon);

            var temperatureLabel = new Label
            {
                TextColor = Color.Black,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            temperatureLabel.SetBinding(Label.TextProperty, "Temperature");
            // The temperature expands toward the end and the unit image toward the start, which
            // pulls the two together in the middle of the row.
            temperatureLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontMedToSml");
            temperatureRow.Children.Add(temperatureLabel);

            var unitImage = new Image
            {
                HeightRequest = 13,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            unitImage.SetBinding(Image.SourceProperty, "FahrenheitOrCelsiusImageSource");
            temperatureRow.Children.Add(unitImage);

            card.Children.Add(temperatureRow);

            var conditionsLabel = new Label();
            conditionsLabel.SetBinding(Label.TextProperty, "Conditions");
            conditionsLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontSmlToMcro");
            card.Children.Add(conditionsLabel);

            var firstDetailRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // Two columns per row gives a two-by-two block. Each pairs an icon resource key with a
            // bound formatted value and a fixed caption, for example "WeatherHumidity" with
            // "HumidityFormatted" and "Humidity".
            firstDetailRow.Children.Add(CreateDetailColumn("WeatherThermometer", "FeelslikeFormatted", "Feel Like", 0));
            firstDetailRow.Children.Add(CreateDetailColumn("WeatherHumidity", "HumidityFormatted", "Humidity", 1));
            card.Children.Add(firstDetailRow);

            var secondDetailRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            secondDetailRow.Children.Add(CreateDetailColumn("WeatherWindy", "WindspeedFormatted", "Wind", 2));
            secondDetailRow.Children.Add(CreateDetailColumn("WeatherSunny", "UvIndexFormatted", "UV Index", 3));
            card.Children.Add(secondDetailRow);

            cardFrame.Content = card;
            root.Children.Add(cardFrame);

            return root;
        }

        private StackLayout CreateDetailColumn(string iconKey, string valuePath, string caption, int column)
        {
            var detailColumn = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 10,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(detailColumn, column);

            // The icon is looked up once, when the item is built, and is not bound. Every record
            // therefore shows the same image for a given key.
            detailColumn.Children.Add(new Image
            {
                Source = FindImageResource(iconKey),
                HeightRequest = 20,
                HorizontalOptions = LayoutOptions.Center
            });

            var texts = new StackLayout
            {
                Spacing = 7,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            var valueLabel = new Label
            {
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center
            };
            // valuePath is relative to the record bound to this item, so "WindspeedFormatted"
            // reads that property from each hourly record.
            valueLabel.SetBinding(Label.TextProperty, valuePath);
            valueLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontSmlToMcro");
            texts.Children.Add(valueLabel);

            texts.Children.Add(new Label
            {
                Text = caption,
                TextColor = CaptionColor,
                FontSize = 11,
                HorizontalOptions = LayoutOptions.Center
            });

            detailColumn.Children.Add(texts);
            return detailColumn;
        }

        /// <summary>
        /// Returns the image for a resource key, looking first in the page's own resources and then
        /// in the application's.
        /// </summary>
        private ImageSource FindImageResource(string key)
        {
            // A key found on the page hides an application entry with the same key. Either cast
            // throws if the stored value is not an ImageSource.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (ImageSource)value;

            // The application dictionary's indexer throws when the key is absent, so a key missing
            // from both dictionaries fails while the item is being built.
            return (ImageSource)Application.Current.Resources[key];
        }
    }
}
