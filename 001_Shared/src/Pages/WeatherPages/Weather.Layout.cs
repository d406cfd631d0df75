/*
 * Builds the weather page in code and binds it to the shared weather view model.
 */
using Shared.Pages.WeatherPages.ViewModels;
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Shared.Pages.WeatherPages
{
    public partial class Weather : ContentPage
    {
        /// <summary>
        /// Sets the binding context and page content last, after every element and binding is
        /// created.
        /// </summary>
        private void InitializeComponent()
        {
            var viewModel = AppData.Appdata.WeatherViewModel;

            Binding ExpanderIsExpandedBinding() =>
                new Binding("IsExpanded", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(Expander)));

            StackLayout CreateMetricColumn(int column, string iconKey, string valuePath, string caption)
            {
                var icon = new Image
                {
                    HeightRequest = 30,
                    HorizontalOptions = LayoutOptions.Center
                };
                icon.SetDynamicResource(Image.SourceProperty, iconKey);

                var valueLabel = new Label
                {
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                valueLabel.SetBinding(Label.TextProperty, valuePath);
                valueLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontSmlToMcro");

                var captionLabel = new Label
                {
                    Text = caption,
                    TextColor = CaptionColor,
                    FontSize = 11,
                    HorizontalOptions = LayoutOptions.Center
                };

                var textLayout = new StackLayout
                {
                    Spacing = 7,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Children = { valueLabel, captionLabel }
                };

                var metricLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Spacing = 10,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Children = { icon, textLayout }
                };
                Grid.SetColumn(metricLayout, column);
                return metricLayout;
            }

            // Page grid
            var mainGrid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            // Header background
            var headerBackground = new StackLayout
            {
                HeightRequest = 260,
                Opacity = 1
            };
            Grid.SetRow(headerBackground, 0);
            headerBackground.SetDynamicResource(VisualElement.BackgroundColorProperty, "SelectedAppThemeColor");
            headerBackground.SetBinding(VisualElement.IsVisibleProperty, "ShowWeatherResults");
            mainGrid.Children.Add(headerBackground);

            var blurOverlay = new Image
            {
                Source = "BlurOverlay.png",
                Aspect = Aspect.Fill,
                HeightRequest = 260,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Opacity = 0.5
            };
            Grid.SetRow(blurOverlay, 0);
            blurOverlay.SetBinding(VisualElement.IsVisibleProperty, "ShowWeatherResults");
            mainGrid.Children.Add(blurOverlay);

            // Current conditions
            var currentConditionsLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = Device.RuntimePlatform == Device.iOS
                    ? new Thickness(0, 20, 0, 20)
                    : Device.RuntimePlatform == Device.Android
                        ? new Thickness(0, -20, 0, 20)
                        : default(Thickness)
            };
            Grid.SetRow(currentConditionsLayout, 0);
            currentConditionsLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowWeatherResults");

            var temperatureLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center
            };

            var conditionsIcon = new Image
            {
                WidthRequest = 80,
                HeightRequest = 80,
                VerticalOptions = LayoutOptions.Center
            };
            conditionsIcon.SetBinding(Image.SourceProperty, "CurrentConditions.IconSource");
            temperatureLayout.Children.Add(conditionsIcon);

            var temperatureLabel = new Label
            {
                TextColor = Color.White,
                FontSize = 60,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center
            };
            temperatureLabel.SetBinding(Label.TextProperty, "CurrentConditions.Temperature");
            temperatureLayout.Children.Add(temperatureLabel);

            var unitIcon = new Image { VerticalOptions = LayoutOptions.Center };
            unitIcon.SetBinding(Image.SourceProperty, "CurrentConditions.FahrenheitOrCelsiusImageSourceW");
            temperatureLayout.Children.Add(unitIcon);

            currentConditionsLayout.Children.Add(temperatureLayout);

            var conditionsLabel = new Label
            {
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.Center
            };
            conditionsLabel.SetBinding(Label.TextProperty, "CurrentConditions.Conditions");
            conditionsLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontMedToSml");
            currentConditionsLayout.Children.Add(conditionsLabel);

            var dateLabel = new Label
            {
                TextColor = Color.White,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.Center
            };
            dateLabel.SetBinding(Label.TextProperty, "CurrentConditions.DateCurrent");
            currentConditionsLayout.Children.Add(dateLabel);

            mainGrid.Children.Add(currentConditionsLayout);

            // Top bar
            var topBar = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(10, 5),
                Padding = Device.RuntimePlatform == Device.iOS
                    ? new Thickness(0, 45, 0, 0)
                    : new Thickness(0)
            };
            Grid.SetRow(topBar, 0);

            var backButton = new Button
            {
                HeightRequest = 25,
                WidthRequest = 25,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                ImageSource = (ImageSource)Application.Current.Resources["BackButtonIcon"],
                BackgroundColor = Color.Transparent
            };
            backButton.Clicked += myBackButton_Clicked;
            backButton.SetBinding(VisualElement.IsVisibleProperty, "ShowWeatherResults");
            topBar.Children.Add(backButton);

            // Saved addresses expander
            var savedAddressesExpander = new Expander
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            savedAddressesExpander.SetBinding(Expander.IsExpandedProperty, "SavedAddressesIsExpanded");
            savedAddressesExpander.Tapped += SavedAddressesExpander_Tapped;

            var expanderHeader = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var headerSpacer = new StackLayout
            {
                WidthRequest = 25,
                HorizontalOptions = LayoutOptions.Start,
                IsVisible = false
            };
            var headerSpacerTrigger = new DataTrigger(typeof(StackLayout))
            {
                Binding = ExpanderIsExpandedBinding(),
                Value = "True"
            };
            headerSpacerTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            headerSpacer.Triggers.Add(headerSpacerTrigger);
            expanderHeader.Children.Add(headerSpacer);

            var locationLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            var locationLabel = new Label
            {
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontAttributes = FontAttributes.Bold,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            locationLabel.SetBinding(Label.TextProperty, "CurrentWeatherLocationInfo.WeatherLocation.Description");
            locationLabel.SetDynamicResource(VisualElement.StyleProperty, "AutoSizeFontSmlToMcro");
            var locationLabelTrigger = new DataTrigger(typeof(Label))
            {
                Binding = ExpanderIsExpandedBinding(),
                Value = "True"
            };
            locationLabelTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
            locationLabel.Triggers.Add(locationLabelTrigger);
            locationLayout.Children.Add(locationLabel);

            var chevronImage = new Image
            {
                Source = (ImageSource)Application.Current.Resources["ChevronDownW"],
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.End,
                WidthRequest = 25,
                HeightRequest = 25
            };
            var chevronTrigger = new DataTrigger(typeof(Image))
            {
                Binding = ExpanderIsExpandedBinding(),
                Value = "True"
            };
            chevronTrigger.Setters.Add(new Setter { Property = Image.SourceProperty, Value = Application.Current.Resources["ChevronUp"] });
            chevronImage.Triggers.Add(chevronTrigger);
            locationLayout.Children.Add(chevronImage);

            expanderHeader.Children.Add(locationLayout);

            var closeImage = new Image
            {
                Source = (ImageSource)Application.Current.Resources["CloseCircleOutlineB"],
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                WidthRequest = 25,
                HeightRequest = 25,
                IsVisible = false
            };
            var closeImageTrigger = new DataTrigger(typeof(Image))
            {
                Binding = ExpanderIsExpandedBinding(),
                Value = "True"
            };
            closeImageTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            closeImage.Triggers.Add(closeImageTrigger);
            expanderHeader.Children.Add(closeImage);

            savedAddressesExpander.Header = expanderHeader;

            var savedAddressesTemplate = new DataTemplate();
            var savedAddressesTemplateLoader = new SavedAddressesTemplateLoader
            {
                parentValues = new object[] { savedAddressesTemplate, savedAddressesExpander, topBar, mainGrid, this },
                root = this
            };
            ((IDataTemplate)savedAddressesTemplate).LoadTemplate = savedAddressesTemplateLoader.LoadDataTemplate;
            savedAddressesExpander.ContentTemplate = savedAddressesTemplate;
            topBar.Children.Add(savedAddressesExpander);

            // Unit selection
            var unitGroupIcon = new ImageButton
            {
                BackgroundColor = Color.Transparent,
                CornerRadius = 10,
                HeightRequest = 25,
                WidthRequest = 25,
                HorizontalOptions = LayoutOptions.End
            };
            unitGroupIcon.SetBinding(ImageButton.SourceProperty, "CurrentConditions.FahrenheitOrCelsiusImageSourceW");
            unitGroupIcon.Clicked += UnitGroupIcon_Clicked;
            unitGroupIcon.SetBinding(VisualElement.IsVisibleProperty, "ShowWeatherResults");
            topBar.Children.Add(unitGroupIcon);

            var unitGroupPicker = new Picker
            {
                TextColor = Color.White,
                IsVisible = false,
                ItemsSource = new string[] { "F", "C" }
            };
            unitGroupPicker.SetBinding(Picker.SelectedItemProperty, "WeatherLocatioUnitGroup");
            topBar.Children.Add(unitGroupPicker);

            mainGrid.Children.Add(topBar);

            // Details card
            var detailsFrame = new Frame
            {
                HasShadow = true,
                CornerRadius = 10,
                Margin = new Thickness(20, -60, 20, 20),
                Padding = new Thickness(5, 15),
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetRow(detailsFrame, 1);
            detailsFrame.SetBinding(VisualElement.IsVisibleProperty, "ShowWeatherResults");

            var detailsGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            detailsGrid.Children.Add(CreateMetricColumn(0, "WeatherThermometer", "CurrentConditions.FeelslikeFormatted", "Feel Like"));
            detailsGrid.Children.Add(CreateMetricColumn(1, "WeatherHumidity", "CurrentConditions.HumidityFormatted", "Humidity"));
            detailsGrid.Children.Add(CreateMetricColumn(2, "WeatherSunrise", "CurrentConditions.SunriseFormatted", "Sunrise"));
            detailsGrid.Children.Add(CreateMetricColumn(3, "WeatherSunset", "CurrentConditions.SunsetFormatted", "Sunset"));
            detailsGrid.Children.Add(CreateMetricColumn(4, "WeatherSunny", "CurrentConditions.UvIndexFormatted", "UV Index"));

            detailsFrame.Content = detailsGrid;
            mainGrid.Children.Add(detailsFrame);

            // Forecast list
            var forecastScrollView = new ScrollView
            {
                Margin = new Thickness(20, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(forecastScrollView, 3);
            forecastScrollView.SetBinding(VisualElement.IsVisibleProperty, "ShowWeatherResults");

            var forecastList = new StackLayout();
            forecastList.SetBinding(BindableLayout.ItemsSourceProperty, "DaysWeatherList");

            var forecastTemplate = new DataTemplate();
            var forecastTemplateLoader = new DaysWeatherTemplateLoader
            {
                parentValues = new object[] { forecastTemplate, forecastList, forecastScrollView, mainGrid, this },
                root = this
            };
            ((IDataTemplate)forecastTemplate).LoadTemplate = forecastTemplateLoader.LoadDataTemplate;
            BindableLayout.SetItemTemplate(forecastList, forecastTemplate);

            forecastScrollView.Content = forecastList;
            mainGrid.Children.Add(forecastScrollView);

            // Named elements
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("myBackButton", backButton);
            if (backButton.StyleId == null)
            {
                backButton.StyleId = "myBackButton";
            }
            nameScope.RegisterName("UnitGroupPicker", unitGroupPicker);
            if (unitGroupPicker.StyleId == null)
            {
                unitGroupPicker.StyleId = "UnitGroupPicker";
            }
            nameScope.RegisterName("WeatherForecastList", forecastList);
            if (forecastList.StyleId == null)
            {
                forecastList.StyleId = "WeatherForecastList";
            }

            myBackButton = backButton;
            UnitGroupPicker = unitGroupPicker;
            WeatherForecastList = forecastList;

            NavigationPage.SetHasNavigationBar(this, false);
            BindingContext = viewModel;
            Content = mainGrid;
        }
    }
}
