using Xamarin.Forms;

namespace Shared.ImageUploader
{
    /// <summary>
    /// One row of the photo grid: two photo cells and the width of a column.
    /// </summary>
    public class PhotoGridRow
    {
        public PhotoGridCell ColumnOneImageCell { get; set; }
        public PhotoGridCell ColumnTwoImageCell { get; set; }
        public double ColumWidth { get; set; }
    }

    /// <summary>
    /// One photo of the grid; a cell left as made holds no photo, marker or delete button.
    /// </summary>
    public class PhotoGridCell
    {
        public string ImageName { get; set; }
        public ImageSource ImageSource { get; set; }
        public double Opacity { get; set; }
        public Color BorderColor { get; set; }

        /// <summary>
        /// Shows the slideshow marker; ShowChecked checks it for a photo that is in the slideshow.
        /// </summary>
        public bool SlideshowEnabled { get; set; }
        public bool ShowChecked { get; set; }
        public ImageSource CheckMarkSource { get; set; }

        /// <summary>
        /// The user added the photo from the phone's pictures; only these can be deleted.
        /// </summary>
        public bool IsUserDevicePhoto { get; set; }
    }
}
