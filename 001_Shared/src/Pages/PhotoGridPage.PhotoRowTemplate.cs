/*
 * Builds in code the row template for a two-column photo grid: a ViewCell holding a Grid whose two
 * equal columns each hold one photo cell. Each cell binds to a sub-object of the row's binding
 * context, ColumnOneImageCell or ColumnTwoImageCell, for its image, opacity, border color, badge
 * and delete visibility. Photo taps and delete clicks go to handlers on the owning page held in
 * root, so root must be set before LoadDataTemplate runs.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Pages
{
    public partial class PhotoGridPage : Shared.CustomControls.BackOverrideContentPage
    {
        private sealed partial class PhotoRowTemplate
        {
            /// <summary>
            /// Owning page whose Photo_Tapped and DeleteUserPhotoButton_Clicked handlers are
            /// attached to every cell built here.
            /// </summary>
            internal PhotoGridPage root;

            /// <summary>
            /// Each call returns a new ViewCell with its own controls and gesture recognizers.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid
                {
                    ColumnSpacing = 1.0,
                    RowSpacing = 2.0
                };
                // Two 0.5-star columns split the width evenly; for example, a 301-unit-wide grid
                // with 1 unit of column spacing gives each column 150 units.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
                // An Auto row grows to fit the taller cell, whose height follows the HeightRequest
                // bound from ColumWidth.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                // The cell prefix builds each binding path; for example, "ColumnOneImageCell"
                // gives the path "ColumnOneImageCell.ImageSource".
                View CreatePhotoCell(string cell, int column)
                {
                    var photo = new Image { Aspect = Aspect.AspectFit };
                    // Proportional bounds 0,0,1,1 with the All flag stretch the photo across the
                    // whole AbsoluteLayout.
                    AbsoluteLayout.SetLayoutBounds(photo, new Rectangle(0.0, 0.0, 1.0, 1.0));
                    AbsoluteLayout.SetLayoutFlags(photo, AbsoluteLayoutFlags.All);
                    photo.SetBinding(VisualElement.OpacityProperty, cell + ".Opacity");
                    photo.SetBinding(Image.SourceProperty, cell + ".ImageSource");
                    // Binding the height to ColumWidth makes the photo area as tall as that bound
                    // value.
                    photo.SetBinding(VisualElement.HeightRequestProperty, "ColumWidth");
                    var photoTap = new TapGestureRecognizer();
                    photoTap.Tapped += root.Photo_Tapped;
                    // The tap carries the cell's ImageName as its CommandParameter, so the handler
                    // can tell which photo was tapped.
                    photoTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, cell + ".ImageName");
                    photo.GestureRecognizers.Add(photoTap);

                    var checkMark = new Image();
                    AbsoluteLayout.SetLayoutBounds(checkMark, new Rectangle(0.0, 0.0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                    AbsoluteLayout.SetLayoutFlags(checkMark, AbsoluteLayoutFlags.PositionProportional);
                    checkMark.SetBinding(Image.SourceProperty, cell + ".CheckMarkSource");
                    checkMark.SetBinding(VisualElement.IsVisibleProperty, cell + ".ShowChecked");

                    // The white box behind the check mark shows only while SlideshowEnabled is
                    // true. The mark inside it shows only while ShowChecked is true, so an
                    // unchecked cell shows an empty white box.
                    var checkMarkFrame = new Frame
                    {
                        BackgroundColor = Color.White,
                        Padding = new Thickness(0.0),
                        CornerRadius = 0f,
                        Content = checkMark
                    };
                    checkMarkFrame.SetBinding(VisualElement.IsVisibleProperty, cell + ".SlideshowEnabled");

                    // A 16-by-16 blue badge with 3 units of padding, placed at the top-left
                    // corner, that wraps the white box.
                    var slideshowFrame = new Frame
                    {
                        WidthRequest = 16.0,
                        HeightRequest = 16.0,
                        BackgroundColor = Color.DodgerBlue,
                        Padding = new Thickness(3.0),
                        Content = checkMarkFrame
                    };
                    AbsoluteLayout.SetLayoutBounds(slideshowFrame, new Rectangle(0.0, 0.0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                    AbsoluteLayout.SetLayoutFlags(slideshowFrame, AbsoluteLayoutFlags.PositionProportional);
                    slideshowFrame.SetBinding(VisualElement.IsVisibleProperty, cell + ".SlideshowEnabled");

                    var deleteButton = new ImageButton
                    {
                        Source = "delete",
                        WidthRequest = 25.0,
                        HeightRequest = 25.0
                    };
                    // An X of 1.01 with PositionProportional places the delete button at the right
                    // edge, slightly past it.
                    AbsoluteLayout.SetLayoutBounds(deleteButton, new Rectangle(1.01, 0.0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                    AbsoluteLayout.SetLayoutFlags(deleteButton, AbsoluteLayoutFlags.PositionProportional);
                    deleteButton.Clicked += root.DeleteUserPhotoButton_Clicked;
                    // Only cells whose IsUserDevicePhoto is true show the delete button, and a
                    // click passes ImageName as its CommandParameter.
                    deleteButton.SetBinding(VisualElement.IsVisibleProperty, cell + ".IsUserDevicePhoto");
                    deleteButton.SetBinding(ImageButton.CommandParameterProperty, cell + ".ImageName");

                    // The order in which children are added sets the drawing order, so the badge
                    // and delete button draw over the photo.
                    var layout = new AbsoluteLayout();
                    layout.Children.Add(photo);
                    layout.Children.Add(slideshowFrame);
                    layout.Children.Add(deleteButton);

                    var innerFrame = new Frame
                    {
                        BackgroundColor = Color.White,
                        Padding = new Thickness(4.0),
                        Content = layout
                    };

                    // The outer frame's background, bound to BorderColor, shows as a 5-unit
                    // colored border around the white inner frame.
                    var borderFrame = new Frame
                    {
                        Padding = new Thickness(5.0),
                        Margin = new Thickness(2.0),
                        Content = innerFrame
                    };
                    Grid.SetColumn(borderFrame, column);
                    borderFrame.SetBinding(VisualElement.BackgroundColorProperty, cell + ".BorderColor");
                    return borderFrame;
                }

                // Column indices 0 and 1 match the two column definitions above.
                grid.Children.Add(CreatePhotoCell("ColumnOneImageCell", 0));
                grid.Children.Add(CreatePhotoCell("ColumnTwoImageCell", 1));

                return new ViewCell { View = grid };
            }
        }
    }
}
