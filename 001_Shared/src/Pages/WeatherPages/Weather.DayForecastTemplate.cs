/*
 * Builds in code the visual tree for one day's row in a weather list: an ad frame and a day card
 * stacked vertically, each shown or hidden by its own bound flag on the row's data. The day card
 * is a three-column grid with the date, icon and low/high temperatures on top, then a description,
 * then an expander holding hourly content. Static resources are looked up first in the element
 * chain held in parentValues, then in the application's resources. The hourly loader gets that
 * chain, extended with this card's own containers, and the same root before its template is
 * attached.
 */
using System.Linq;
using Shared.CustomControls;
using Shared.Enums;
using Xamarin.Forms;
using Expander = Xamarin.CommunityToolkit.UI.Views.Expander;

namespace Shared.Pages.WeatherPages {
    public partial class Weather : ContentPage {
        private sealed partial class DaysWeatherTemplateLoader {
            /// <summary>
            /// Each call builds a fresh tree with nothing cached, so every list item owns its
            /// controls, and all binding paths resolve against that item's binding context.
            /// </summary>
            internal object LoadDataTemplate() {
                var dayStack = new StackLayout();

                var adBanner = new AdBanner {
                    AdBannerSize = AdBannerSizesEnum.LargeBanner,
                    AdBannerType = AdBannerTypesEnum.WeatherDays,
                    BackgroundColor = Color.Transparent,
                    WidthRequest = 320d,
                    HeightRequest = 100d
                };
                var adFrame = new Frame {
                    BackgroundColor = Color.Transparent,
                    Padding = new Thickness(0d),
                    Content = adBanner
                };
                // The ad frame and the day card bind to two separate properties, and nothing here
                // links them, so each card's visibility follows whatever the data reports for each
                // flag.
                adFrame.SetBinding(VisualElement.IsVisibleProperty, "ShowAdForThisRecord");
                dayStack.Children.Add(adFrame);

                // The 5-unit bottom margin is the only gap between consecutive day cards.
                var dayFrame = new Frame {
                    BackgroundColor = Color.White,
                    BorderColor = Color.FromHex("#F0F0F0"),
                    Padding = new Thickness(5d),
                    Margin = new Thickness(0d, 0d, 0d, 5d),
                    HasShadow = false
                };
                dayFrame.SetBinding(VisualElement.IsVisibleProperty, "DontShowAdForThisRecord");

                // The middle column sizes to its content and the outer two share the rest equally;
                // with 300 units of width and a 38-unit icon, the date and temperature columns get
                // 131 each, since column spacing is zero.
                var dayGrid = new Grid {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Start,
                    ColumnSpacing = 0d,
                    ColumnDefinitions = {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = GridLength.Star }
                    },
                    RowDefinitions = {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto }
                    }
                };

                var dateLabel = new Label {
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(5d, 0d, 5d, 0d)
                };
                dateLabel.SetBinding(Label.TextProperty, "DateDay");
                // A dynamic resource keeps the style tied to the key, so replacing that resource
                // later restyles the label, unlike the one-time lookups through
                // FindStaticResource.
                dateLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontSmlToMcro");
                // With no row or column set, the label sits in row 0, column 0.
                dayGrid.Children.Add(dateLabel);

                var iconImage = new Image {
                    WidthRequest = 38d,
                    HeightRequest = 38d,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(iconImage, 1);
                iconImage.SetBinding(Image.SourceProperty, "IconSource");
                dayGrid.Children.Add(iconImage);

                var temperatureStack = new StackLayout {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(5d, 0d, 5d, 0d),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(temperatureStack, 2);

                var lowLabel = new Label {
                    TextColor = Color.Blue,
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.End
                };
                lowLabel.SetBinding(Label.TextProperty, "TemperatureLow");
                lowLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontMedToSml");
                temperatureStack.Children.Add(lowLabel);

                var separatorLabel = new Label {
                    Text = "/",
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.End
                };
                separatorLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontMedToSml");
                temperatureStack.Children.Add(separatorLabel);

                var highLabel = new Label {
                    TextColor = Color.Red,
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.End
                };
                highLabel.SetBinding(Label.TextProperty, "TemperatureHigh");
                highLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontMedToSml");
                temperatureStack.Children.Add(highLabel);

                // Only the height is requested, and this image is centred vertically while the
                // labels beside it align to the bottom.
                var unitImage = new Image {
                    HeightRequest = 13d,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start
                };
                unitImage.SetBinding(Image.SourceProperty, "FahrenheitOrCelsiusImageSource");
                temperatureStack.Children.Add(unitImage);
                dayGrid.Children.Add(temperatureStack);

                var descriptionLabel = new Label {
                    Margin = new Thickness(5d)
                };
                // Row 1 spans all three columns so the description uses the card's full width.
                Grid.SetRow(descriptionLabel, 1);
                Grid.SetColumnSpan(descriptionLabel, 3);
                descriptionLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontSmlToMcro");
                descriptionLabel.SetBinding(Label.TextProperty, "Description");
                dayGrid.Children.Add(descriptionLabel);

                var hoursExpander = new Expander();
                Grid.SetRow(hoursExpander, 2);
                Grid.SetColumnSpan(hoursExpander, 3);
                hoursExpander.SetBinding(VisualElement.IsVisibleProperty, "ShowHoursExpander");

                // The header grid has one cell, so the label and chevron overlap: the label is
                // centred and the chevron pinned to the top-right.
                var headerGrid = new Grid();
                var hourlyLabel = new Label {
                    Text = "Hourly",
                    HorizontalOptions = LayoutOptions.Center
                };
                hourlyLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontSmlToMcro");
                headerGrid.Children.Add(hourlyLabel);

                var chevronImage = new Image {
                    Source = (ImageSource)FindStaticResource("ChevronDown"),
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Start
                };
                var expandedTrigger = new DataTrigger(typeof(Image)) {
                    Binding = new Binding("IsExpanded", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(Expander))),
                    Value = "True"
                };
                expandedTrigger.Setters.Add(new Setter {
                    Property = Image.SourceProperty,
                    Value = FindStaticResource("ChevronUp")
                });
                chevronImage.Triggers.Add(expandedTrigger);
                headerGrid.Children.Add(chevronImage);
                hoursExpander.Header = headerGrid;

                var hoursContent = new HourlyForecastTemplateLoader();
                // The template loads the hourly content lazily through its loader, so the inner rows are
                // created when the expander needs them rather than when the card is built.
                var hoursTemplate = new DataTemplate(hoursContent.LoadDataTemplate);
                // Innermost containers come first, so for this class's lookup order the nearest
                // element's resources win over outer ones. parentValues must be non-null here
                // because Concat throws on a null sequence.
                hoursContent.parentValues = new object[] { hoursTemplate, hoursExpander, dayGrid, dayFrame, dayStack }.Concat(parentValues).ToArray();
                hoursContent.root = root;
                // The template is attached only after the loader's chain and root are set, so the
                // expander cannot invoke it with an incomplete loader.
                hoursExpander.ContentTemplate = hoursTemplate;
                dayGrid.Children.Add(hoursExpander);

                dayFrame.Content = dayGrid;
                dayStack.Children.Add(dayFrame);
                return dayStack;
            }

            /// <summary>
            /// Scans parentValues in order and returns the first match. Entries that are not
            /// VisualElements, or that have no resource dictionary, are skipped. For example, a key
            /// found in no parent falls through to the application's resources.
            /// </summary>
            private object FindStaticResource(string key) {
                foreach (object parent in parentValues) {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value)) {
                        return value;
                    }
                }
                // If the key is absent here too, the ResourceDictionary indexer throws rather than
                // returning null.
                return Application.Current.Resources[key];
            }
        }
    }
}
