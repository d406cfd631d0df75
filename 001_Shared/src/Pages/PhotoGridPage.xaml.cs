/*
 * Shows the files in the app's photos folder as a list of two-photo rows and lets the user pick a
 * photo, delete one, or set up a slideshow. LoadPhotos rebuilds every row from the folder and the
 * database's slideshow pictures when the page appears, when its size changes and after the
 * slideshow switch changes. A tap on a cell passes through Photo_Tapped into
 * PhotoListview_ItemSelected, which copies the chosen file to the creator image file and records
 * the choice in shared singletons. The slideshow switch and the intervals past 8 seconds are gated
 * on unlock flags; without them the page opens the premium overlay or the premium page, where free
 * builds can also watch rewarded ads.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using IAP;
using Shared.CustomControls;
using Shared.Singleton;
using Shared.Enums;
using System.Collections.Generic;
using FFImageLoading.Forms;
using Shared.Pages;
using Shared.ImageUploader;
using Shared.Models;

namespace Shared.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhotoGridPage : BackOverrideContentPage
    {

        public PhotoGridPage()
        {
            InitializeComponent();

            // The ad unlock buttons and the "or" text start hidden on paid builds; in this page
            // only ShowPurchaseOverlay makes them visible again, and it does so only on free
            // builds.
            if (!SingletonPackageName.Instance.IsFreeVersion)
            {
                txtOr.IsVisible = false;
                btnWatchAdDevicePhoto.IsVisible = false;
                btnWatchAdsPhotos.IsVisible = false;
                btnWatchAdsSlideshow.IsVisible = false;
            }

            // The switch, interval picker and Select All follow the shared slideshow state.
            BindingContext = SingletonSlideshow.Instance;

            // In the order the picker's switch reads: index 0 is the 8 second default.
            foreach (var seconds in SlideshowIntervals)
                slideshowIntervalPicker.Items.Add($"{seconds} sec");
            // Opens the picker on the stored interval: a stored 15 is found at index 2, while a
            // value not in the array gives IndexOf -1, which Math.Max turns into index 0, the 8
            // second entry.
            slideshowIntervalPicker.SelectedIndex = Math.Max(0, Array.IndexOf(SlideshowIntervals, SingletonSlideshow.Instance.SlideShowNextItemTimeInterval));

            // Two photos a row through the fuller row layout, in place of the XAML's one photo a row.
            PhotoListview.ItemTemplate = new DataTemplate(new PhotoRowTemplate { root = this }.LoadDataTemplate);
        }

        /// <summary>
        /// Interval in seconds for each picker entry, by index; OnPickerSelectedIndexChanged sets
        /// the same values by case number (case 6 sets 60), so the array and the switch must change
        /// together.
        /// </summary>
        private static readonly int[] SlideshowIntervals = { 8, 10, 15, 20, 25, 30, 60, 120, 300 };

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Reloaded on each appearance, so a photo added from the gallery shows on return.
            LoadPhotos();
        }

        /// <summary>
        /// Each size allocation reloads the list, so the rows are rebuilt with column widths taken
        /// from the new size.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Each photo is as high as its column of the list is wide.
            LoadPhotos();
        }

        /// <summary>
        /// Rebuilds the whole list from disk on every call: each file in the photos folder becomes
        /// one cell, sorted by full path, checked when its full path equals the Path of a slideshow
        /// picture from the database, and flagged as a device photo when a file of the same name is
        /// in the phone pictures folder. The cells are then cut into rows of two. Being async void,
        /// it cannot be awaited by its callers.
        /// </summary>
        private async void LoadPhotos()
        {
            // Read before the cells are built, since each cell's check mark compares its path
            // against these pictures.
            var slideshow = await ClassCustomAppBase.AppDatabase.GetSlideShowPictures();
            var cells = Directory.GetFiles(ClassCustomAppBase.PhotosFolder).OrderBy(f => f).Select(f => new PhotoGridCell
            {
                ImageName = Path.GetFileName(f),
                ImageSource = f,
                Opacity = 1,
                BorderColor = Color.LightGray,
                SlideshowEnabled = SingletonSlideshow.Instance.SlideshowEnabled,
                ShowChecked = slideshow.Any(p => p.Path == f),
                CheckMarkSource = "checkmark.png",
                // The photo gallery copies the phone's pictures under their own names.
                IsUserDevicePhoto = File.Exists(Path.Combine(ClassCustomAppBase.PhonePicturesFolder, Path.GetFileName(f)))
            }).ToList();

            // An odd last photo leaves the second cell of its row empty; a tap there names no file
            // and picks nothing.
            if (cells.Count % 2 == 1)
                cells.Add(new PhotoGridCell { ImageName = "" });
            // Row i takes cells 2i and 2i+1; with 5 photos the blank filler makes 6 cells, giving
            // rows (0,1), (2,3) and (4, blank). Each column gets half of the list's width at the
            // moment this line runs.
            PhotoListview.ItemsSource = Enumerable.Range(0, cells.Count / 2).Select(i => new PhotoGridRow { ColumnOneImageCell = cells[2 * i], ColumnTwoImageCell = cells[2 * i + 1], ColumWidth = PhotoListview.Width / 2 }).ToList();
        }

        /// <summary>
        /// Opens the premium overlay with the store's price on the purchase button; free builds
        /// also offer the ad unlocks.
        /// </summary>
        private async void ShowPurchaseOverlay()
        {
            // Only free builds get the ad offers added to the overlay; paid builds keep them
            // hidden from the constructor on.
            if (SingletonPackageName.Instance.IsFreeVersion)
                txtOr.IsVisible = btnWatchAdDevicePhoto.IsVisible = btnWatchAdsPhotos.IsVisible = btnWatchAdsSlideshow.IsVisible = true;
            PurchaseOverlayLayout.IsVisible = true;

            // The overlay is already open here; the purchase button's price text is read from
            // AppSettings only after the product details call completes.
            await new Services.PurchaseService().GetProductDetails();
            btnPurchase.Text = $"Purchase Premium {AppSettings.ProductIdLocalizedPrice}";
        }

        private async void myBackButton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private async void SwitchSlideshow_Toggled(object sender, ToggledEventArgs e)
        {
            // Without the slideshow unlock the switch goes back off and the premium overlay opens.
            if (switchSlideshow.IsToggled && !SelectOverlayItem.Instance.SlideShow && !SingletonPackageName.Instance.SpecialUnlocks.Any(x => x == "SpecialUnlock_NoAds"))
            {
                // Setting IsToggled back to false raises Toggled again; that nested call passes
                // the guard, since the switch is now off, stores SlideshowEnabled as false and
                // reloads the list, and only then does this call open the overlay.
                switchSlideshow.IsToggled = false;
                ShowPurchaseOverlay();
                return;
            }

            // Stored before the reload so the cells built by LoadPhotos take the new
            // SlideshowEnabled value.
            SingletonSlideshow.Instance.SlideshowEnabled = switchSlideshow.IsToggled;

            // Runs only when the slideshow is turned on, and is awaited so the reload starts after
            // it finishes.
            if (switchSlideshow.IsToggled)
                await ClassCustomAppBase.AppDatabase.CreateSlideShowPictureFirstTime();
            LoadPhotos();
        }

        private async void OnPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            // Case i stores SlideshowIntervals[i], so case 4 stores 25. Every case except 0
            // requires the SpecialUnlock_NoAds entry; without it the user gets the alert, the
            // picker is reset to 8 seconds and the premium page opens, and the stored interval is
            // not changed to the premium value.
            switch (slideshowIntervalPicker.SelectedIndex)
            {
                //SlideShowNextItemTimeInterval is set to 8 at the beginning.
                //Default is 8 sec
                default:
                // Index 0 sets the 8 second default and is the fallback the premium branches reset to,
                // so it is the only interval that needs no unlock.
                case 0:
                    // The default label also catches -1, the index of a picker with nothing
                    // chosen, so any index outside 0 to 8 stores 8.
                    SingletonSlideshow.Instance.SlideShowNextItemTimeInterval = 8;
                    break;
                case 1:
                    Console.WriteLine("Option 2 choosen");
                    if (SingletonPackageName.Instance.SpecialUnlocks.Any(x => x == "SpecialUnlock_NoAds"))
                        SingletonSlideshow.Instance.SlideShowNextItemTimeInterval = 10;
                    else
                    {
                        // The index reset and the premium page follow only once the alert's task
                        // has completed.
                        await CustomDialog(AppResources.AppMsgSlideshowSingleDelayAlert);
                        // Resetting the index raises SelectedIndexChanged again; that nested call
                        // lands in case 0 and sets the 8 second default again.
                        slideshowIntervalPicker.SelectedIndex = 0;
                        // Pushed after the reset, so when the modal closes the picker already
                        // shows 8 seconds.
                        await Navigation.PushModalAsync(new InAppIncludedWithPremium());
                    }
                    break;
                case 2:
                    Console.WriteLine("Option 3 choosen");
                    if (SingletonPackageName.Instance.SpecialUnlocks.Any(x => x == "SpecialUnlock_NoAds"))
                        SingletonSlideshow.Instance.SlideShowNextItemTimeInterval = 15;
                    else
                    {
                        await CustomDialog(AppResources.AppMsgSlideshowSingleDelayAlert);
                        slideshowIntervalPicker.SelectedIndex = 0;
                        await Navigation.PushModalAsync(new InAppIncludedWithPremium());
                    }
                    break;
                case 3:
                    Console.WriteLine("Option 4 choosen");
                    if (SingletonPackageName.Instance.SpecialUnlocks.Any(x => x == "SpecialUnlock_NoAds"))
                        SingletonSlideshow.Instance.SlideShowNextItemTimeInterval = 20;
                    else
                    {
                        await CustomDialog(AppResources.AppMsgSlideshowSingleDelayAlert);
                        slideshowIntervalPicker.SelectedIndex = 0;
                        await Navigation.PushModalAsync(new InAppIncludedWithPremium());
                    }
                    break;
                case 4:
                    Console.WriteLine("Option 5 choosen");
                    if (SingletonPackageName.Instance.SpecialUnlocks.Any(x => x == "SpecialUnlock_NoAds"))
                        SingletonSlideshow.Instance.SlideShowNextItemTimeInterval = 25;
                    else
                    {
                        await CustomDialog(AppResources.AppMsgSlideshowSingleDelayAlert);
                        slideshowIntervalPicker.SelectedIndex = 0;
                        await Navigation.PushModalAsync(new InAppIncludedWithPremium());
                    }
                    break;
                case 5:
                    Console.WriteLine("Option 6 choosen");
                    if (SingletonPackageName.Instance.SpecialUnlocks.Any(x => x == "SpecialUnlock_NoAds"))
                        SingletonSlideshow.Instance.SlideShowNextItemTimeInterval = 30;
                    else
                    {
                        await CustomDialog(AppResources.AppMsgSlideshowSingleDelayAlert);
                        slideshowIntervalPicker.SelectedIndex = 0;
                        await Navigation.PushModalAsync(new InAppIncludedWithPremium());
                    }
                    break;
                case 6:
                    Console.WriteLine("Option 7 choosen");
                    if (SingletonPackageName.Instance.SpecialUnlocks.Any(x => x == "SpecialUnlock_NoAds"))
                        SingletonSlideshow.Instance.SlideShowNextItemTimeInterval = 60;
                    else
                    {
                        await CustomDialog(AppResources.AppMsgSlideshowSingleDelayAlert);
                        slideshowIntervalPicker.SelectedIndex = 0;
                        await Navigation.PushModalAsync(new InAppIncludedWithPremium());
                    }
                    break;
                case 7:
                    Console.WriteLine("Option 8 choosen");
                    if (SingletonPackageName.Instance.SpecialUnlocks.Any(x => x == "SpecialUnlock_NoAds"))
                        SingletonSlideshow.Instance.SlideShowNextItemTimeInterval = 120;
                    else
                    {
                        await CustomDialog(AppResources.AppMsgSlideshowSingleDelayAlert);
                        slideshowIntervalPicker.SelectedIndex = 0;
                        await Navigation.PushModalAsync(new InAppIncludedWithPremium());
                    }
                    break;
                case 8:
                    Console.WriteLine("Option 9 choosen");
                    if (SingletonPackageName.Instance.SpecialUnlocks.Any(x => x == "SpecialUnlock_NoAds"))
                        SingletonSlideshow.Instance.SlideShowNextItemTimeInterval = 300;
                    else
                    {
                        await CustomDialog(AppResources.AppMsgSlideshowSingleDelayAlert);
                        slideshowIntervalPicker.SelectedIndex = 0;
                        await Navigation.PushModalAsync(new InAppIncludedWithPremium());
                    }
                    break;

            }
        }

        /// <summary>
        /// The label's text serves as the state: "Select All" switches to the selected look and
        /// sets isSelectAllOn, any other text switches back. Both literals must match the text set
        /// in the two branches, or every tap takes the same branch.
        /// </summary>
        private async void SelectAllImages_Clicked(object sender, EventArgs e)
        {
            if (btnSelectAllImageText.Text == "Select All")
            {
                try
                {
                    btnSelectAllImage.BackgroundColor = Color.FromHex("#39B99A");


                    // Set before the label changes, so a failure in the styling lines below still
                    // leaves select-all on.
                    SelectOverlayItem.Instance.isSelectAllOn = true;

                    btnSelectAllImageText.Text = "Deselect All";
                    btnSelectAllImage.SetDynamicResource(VisualElement.StyleProperty, "CustomAppButtonTextStyle");
                    btnSelectAllImageText.SetDynamicResource(VisualElement.StyleProperty, "CustomAppButtonTextStyle");
                    btnSelectAllImageText.TextColor = Color.White;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
            else
            {
                try
                {
                    btnSelectAllImage.BackgroundColor = Color.FromHex("#dcdcdc");
                    btnSelectAllImageText.Text = "Select All";
                    btnSelectAllImage.SetDynamicResource(VisualElement.StyleProperty, "CustomAppShowAllButtonStyle");
                    btnSelectAllImageText.SetDynamicResource(VisualElement.StyleProperty, "CustomAppButtonTextStyle");
                    // Looks the theme color up by key in the application's resources; a missing
                    // key throws into the catch, which skips the last line, so isSelectAllOn keeps
                    // its old value.
                    btnSelectAllImageText.TextColor = (Color)Application.Current.Resources["AppThemeColor"];
                    SelectOverlayItem.Instance.isSelectAllOn = false;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Handles both real list selections and the taps forwarded by Photo_Tapped. Only an item
        /// whose path is non-empty and names an existing file is acted on; any other item is
        /// dropped without a message.
        /// </summary>
        private void PhotoListview_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            Console.WriteLine("Item tapped");

            if (e.SelectedItem == null)
            {
                Console.WriteLine("Null e.SelectedItem");
                return;
            }
                // Clearing the selection raises ItemSelected again with a null item, which the
                // check above returns from; it also lets the same item be chosen again next time.
                PhotoListview.SelectedItem = null;

            DomainSelectPhoto selectedPhoto = (DomainSelectPhoto)e.SelectedItem;

            try
            {
                if (!string.IsNullOrEmpty(selectedPhoto.Path) && File.Exists(selectedPhoto.Path))
                {

                    // This page only ever sets isSelectedImageAsync to true; it does not clear it.
                    if (selectedPhoto.Async == true)
                        SelectOverlayItem.Instance.isSelectedImageAsync = true;

                    // Put the file in the defult directory save name 
                    System.IO.File.Copy(selectedPhoto.Path, ClassCustomAppBase.CreatorLabelText.CreatorImageFile, true);

                    // Recorded after the copy, so the singletons name a photo only once its file
                    // is in place at the creator image path.
                    SingletonSelectedPath.Instance.selectedPhotoPath = selectedPhoto.Path;
                    SelectOverlayItem.Instance.HasImageSelected = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("photo failed to load 123 ");
                // The selection stays as it was, so the user is told why.
                CustomDialog(ex.Message);
            }
        }

        /// <summary>
        /// Picks the photo named by the tapped cell; the list's rows pick nothing themselves.
        /// </summary>
        private void Photo_Tapped(object sender, EventArgs e)
        {
            // Parameter carries the cell's file name. For the blank filler cell it is "", so
            // Path.Combine returns the photos folder itself and File.Exists is false for a
            // directory, which is why the selection handler ignores it.
            var photo = new DomainSelectPhoto { Path = Path.Combine(ClassCustomAppBase.PhotosFolder, (string)((TappedEventArgs)e).Parameter) };
            // The index is -1 because this photo object is not one of the list's rows.
            PhotoListview_ItemSelected(PhotoListview, new SelectedItemChangedEventArgs(photo, -1));
        }

        /// <summary>
        /// Deletes the user's own photo named by the cell and refreshes the list.
        /// </summary>
        private void DeleteUserPhotoButton_Clicked(object sender, EventArgs e)
        {
            // CommandParameter holds the file name; File.Delete does not throw when the file is
            // already gone, and the reload drops the photo's cell either way.
            File.Delete(Path.Combine(ClassCustomAppBase.PhotosFolder, (string)((ImageButton)sender).CommandParameter));
            LoadPhotos();
        }

        private void BtnNoThankYou_Clicked(object sender, EventArgs e)
        {
            PurchaseOverlayLayout.IsVisible = false;
        }

        private async void BtnPurchase_Clicked(object sender, EventArgs e)
        {
            PurchaseOverlayLayout.IsVisible = false;
            await Navigation.PushModalAsync(new InAppIncludedWithPremium());
        }

        /// <summary>
        /// The overlay is closed first, so it is no longer showing when the restore page is
        /// dismissed.
        /// </summary>
        private void CheckForPreviousPurchase(object sender, EventArgs e)
        {
            PurchaseOverlayLayout.IsVisible = false;
            Navigation.PushModalAsync(new CheckForPreviousPurchasePage());
        }

        private async void ShowIncludedWithPremium(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new InAppIncludedWithPremium());
        }

        private async void btnWatchAdDevicePhoto_Clicked(object sender, EventArgs e)
        {
            // The spinner stays visible until the ad task below has finished.
            activityIndicator.IsVisible = true;
            activityIndicator.IsRunning = true;

            // ContinueWith runs once the ad task finishes, whether it completed or faulted, and
            // the work then moves back to the main thread because UI changes and navigation must
            // happen there. The gallery page opens in either case.
            Task.Run(() => AdManager.AdManagerInstance.ShowRewardedAdTask(AppResources.AppButtonUploadImageFromCollectionLosePhoto)).ContinueWith(async (a) =>
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    activityIndicator.IsVisible = false;
                    activityIndicator.IsRunning = false;
                    Navigation.PushAsync(new PhotoGalleryPage());
                });
            });

        }

        private async void btnWatchAdsPhotos_Clicked(object sender, EventArgs e)
        {
            // These in-memory unlocks are set before the ad is shown; closing the overlay, the
            // stored setting and the remaining flags wait until the ad task has finished.
            SelectOverlayItem.Instance.UnlockTwoPhotos = true;
            SelectOverlayItem.Instance.MultiplePhotos = true;
            SelectOverlayItem.Instance.SlideShow = true;

            Task.Run(() => AdManager.AdManagerInstance.ShowRewardedAdTask(AppResources.AppButtonUploadImageFromCollectionLosePhoto)).ContinueWith((a) =>
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    PurchaseOverlayLayout.IsVisible = false;
                    try
                    {
                        ClassCustomAppBase.LocalSQLiteSetting.UnlockTwoPhotos = true;
                        // Saved to the local settings; a failed save is only logged, and the flags
                        // and preference below are still set.
                        ClassCustomAppBase.LocalSQLiteSetting.Save();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                    SelectOverlayItem.Instance.UnlockTwoPhotosDown = false;
                    SelectOverlayItem.Instance.OneMoreTap = true;

                    Preferences.Set("SelectPhotoShowHelpAlert", true);
                });
            });
        }

        private async void btnWatchAdsSlideshow_Clicked(object sender, EventArgs e)
        {
            // The count lives in Preferences, so ads watched in earlier sessions still count.
            // First tap: 0 becomes 1, the dialog reads 1/2, and after 4 seconds an ad plays.
            // Second tap: 1 becomes 2, and after the delay the slideshow unlocks, the overlay
            // closes and the count goes back to 0; no ad plays on that tap.
            int tapped = Preferences.Get("Wachedslideshow", 0);
            tapped = tapped + 1;

            Preferences.Set("Wachedslideshow", tapped);

            CustomDialog($"AD watched {tapped}/2");

            // Both branches wait these 4 seconds after the count dialog is started.
            await Task.Delay(4000);

            if (tapped >= 2)
            {
                SelectOverlayItem.Instance.SlideShow = true;
                PurchaseOverlayLayout.IsVisible = false;
                Preferences.Set("Wachedslideshow", 0);
                Preferences.Set("SongSettings", false);
            }
            else
                await Task.Run(() => AdManager.AdManagerInstance.ShowRewardedAdTask("AD watched 2/2"));
        }
    }

    /// <summary>
    /// Pairs a list of photos with a start index.
    /// </summary>
    public class GroupVM
    {
        public List<DomainSelectPhoto> Photos { get; set; }
        public int StartIndex { get; set; }
    }

    /// <summary>
    /// Holds the same two values as GroupVM plus a CountLabel number.
    /// </summary>
    public class GroupVM2
    {
        public List<DomainSelectPhoto> Photos { get; set; }
        public int StartIndex { get; set; }
        public int CountLabel { get; set; }
    }

    public enum CustomAppSwipeItemColorEnum
    {
        ForgroundColorRed,
        ForgroundColorBlue
    }
}
