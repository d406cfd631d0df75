// Stand-in for Xamarin.CommunityToolkit's Expander (the toolkit is not served here): a header
// that a tap toggles, and a content view that stays in place and shows while it is expanded,
// built from ContentTemplate the first time when no Content was given.
using System;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.UI.Views")]

namespace Xamarin.CommunityToolkit.UI.Views
{
    [ContentProperty(nameof(Content))]
    public class Expander : StackLayout
    {
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(
            nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable).ShowContent());

        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(
            nameof(Header), typeof(View), typeof(Expander), null,
            propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable).SetHeader((View)oldValue, (View)newValue));

        public static readonly BindableProperty ContentProperty = BindableProperty.Create(
            nameof(Content), typeof(View), typeof(Expander), null,
            propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable).SetContent());

        public static readonly BindableProperty ContentTemplateProperty = BindableProperty.Create(
            nameof(ContentTemplate), typeof(DataTemplate), typeof(Expander), null,
            propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable).ShowContent());

        readonly TapGestureRecognizer headerTap = new TapGestureRecognizer();
        readonly ContentView contentHolder = new ContentView { IsVisible = false };

        public Expander()
        {
            Spacing = 0;
            Children.Add(contentHolder);
            headerTap.Tapped += (sender, e) =>
            {
                IsExpanded = !IsExpanded;
                Tapped?.Invoke(this, EventArgs.Empty);
            };
        }

        public event EventHandler Tapped;

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public View Header
        {
            get => (View)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public DataTemplate ContentTemplate
        {
            get => (DataTemplate)GetValue(ContentTemplateProperty);
            set => SetValue(ContentTemplateProperty, value);
        }

        void SetHeader(View oldHeader, View newHeader)
        {
            if (oldHeader != null)
            {
                oldHeader.GestureRecognizers.Remove(headerTap);
                Children.Remove(oldHeader);
            }
            if (newHeader != null)
            {
                newHeader.GestureRecognizers.Add(headerTap);
                Children.Insert(0, newHeader);
            }
        }

        void SetContent()
        {
            contentHolder.Content = Content;
            ShowContent();
        }

        void ShowContent()
        {
            if (IsExpanded && Content == null && ContentTemplate != null)
            {
                Content = (View)ContentTemplate.CreateContent();
                return;
            }
            // The content shows and hides at once here, unlike the toolkit's Expander, which
            // animates the change.
            contentHolder.IsVisible = IsExpanded;
        }
    }
}
