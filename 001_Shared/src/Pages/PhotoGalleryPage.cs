/*
 * Only bare file names are listed, read once when the page is built, so pictures added later
 * appear only on a newly created page.
 */
using System.IO;
using System.Linq;
using Xamarin.Forms;

namespace Shared.Pages
{
    /// <summary>
    /// Lists the pictures on the phone; tapping one adds it to the app's photos and goes back.
    /// </summary>
    public class PhotoGalleryPage : ContentPage
    {
        public PhotoGalleryPage()
        {
            Title = "Add A Photo";

            var picturesList = new ListView
            {
                ItemsSource = Directory.GetFiles(ClassCustomAppBase.PhonePicturesFolder).Select(Path.GetFileName).OrderBy(f => f).ToList(),
                ItemTemplate = new DataTemplate(() =>
                {
                    var cell = new TextCell();
                    cell.SetBinding(TextCell.TextProperty, ".");
                    return cell;
                })
            };
            picturesList.ItemTapped += Picture_Tapped;

            Content = picturesList;
        }

        private async void Picture_Tapped(object sender, ItemTappedEventArgs e)
        {
            // The tapped item is the bare file name that the cell is bound to.
            var pictureName = (string)e.Item;
            // Overwrite is on, so a photo with the same name already in PhotosFolder is replaced.
            File.Copy(Path.Combine(ClassCustomAppBase.PhonePicturesFolder, pictureName), Path.Combine(ClassCustomAppBase.PhotosFolder, pictureName), true);
            await Navigation.PopAsync();
        }
    }
}
