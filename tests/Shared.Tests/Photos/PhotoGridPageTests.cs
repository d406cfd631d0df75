/*
 * Drives the Select Photos page through PhoneHost text commands and checks the printed screen and
 * the app's singletons. OpenSelectPhotos resets the slideshow and overlay singletons before each
 * phone start. Dispose clears the store's purchases and restores the free-version flag, since all
 * of these statics outlive a single test. The tests cover the rewarded-ad photo upload and the
 * premium overlay that opens on the slideshow switch. They also cover interval picker gating,
 * select all, ad unlocks and the purchase pages.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using IAP;
using Phone;
using Plugin.InAppBilling;
using Shared.Models;
using Shared.Pages;
using Shared.Singleton;
using SQLite;
using Xamarin.Forms;
using Xunit;

namespace Shared.Tests.Photos
{
    /// <summary>
    /// The Select Photos page, its premium overlay and the full screen slideshow, as a user meets them.
    /// </summary>
    public class PhotoGridPageTests : IDisposable
    {
        /// <summary>
        /// Shown only while the premium overlay is up; tests check for it to tell whether the
        /// overlay opened or closed.
        /// </summary>
        const string PremiumText = "This feature is available with the premium version";

        /// <summary>
        /// xUnit calls this after every test in the class, so a purchase or paid flag set by one
        /// test does not reach the next.
        /// </summary>
        public void Dispose()
        {
            CrossInAppBilling.Current.Purchases.Clear();
            SingletonPackageName.Instance.IsFreeVersion = true;
        }

        // A fresh phone on the Select Photos page; the app's in-memory unlocks start locked.
        static PhoneHost OpenSelectPhotos()
        {
            TestData.FreshPhoneDataFolder();
            // These singletons keep their values across tests in the process; slideshow off, the 8
            // second interval and a locked overlay are the starting state every test assumes.
            SingletonSlideshow.Instance.SlideshowEnabled = false;
            SingletonSlideshow.Instance.SlideShowNextItemTimeInterval = 8;
            SelectOverlayItem.Instance.SlideShow = false;
            var phone = PhoneHost.Start();
            phone.Run("tap Select Photos");
            // Confirms the tap actually navigated before a test starts asserting.
            Assert.IsType<PhotoGridPage>(phone.CurrentPage);
            return phone;
        }

        /// <summary>
        /// Finds a named element on whatever page is current.
        /// </summary>
        static T Named<T>(PhoneHost phone, string name) => phone.CurrentPage.FindByName<T>(name);

        [Fact]
        public void TappingAPhotoCopiesItForTheWidgetAndOnlyTheUsersOwnCanBeDeleted()
        {
            var phone = OpenSelectPhotos();
            // A file placed in the phone's pictures folder becomes a choice in the photo gallery.
            File.WriteAllText(Path.Combine(ClassCustomAppBase.PhonePicturesFolder, "Beach.png"), "beach");
            // While locked, switching the slideshow on opens the premium overlay, whose button
            // offers the ad upload.
            phone.Run("set switchSlideshow on");
            var printed = phone.Run("tap Watch A Short Ad To Upload A Photo");
            // The gallery opens after the ad finishes, not within the tap, hence the wait.
            TestData.WaitUntil(() => phone.CurrentPage is PhotoGalleryPage);
            // The ad message may print during the tap or later, so both outputs are searched
            // together.
            Assert.Contains("[phone] rewarded ad shown and watched", printed + phone.Run("show"));
            // Picking Beach.png in the gallery copies it into the grid, where the user's own photo
            // carries a delete image and the preset photos do not.
            var screen = phone.Run("tap Beach.png");
            Assert.Contains("- [image Beach.png] | [image delete] | [image Photo1.png]\n", screen);
            Assert.Contains("- [image Photo2.png] | [image Photo3.png]\n", screen);

            var beach = Path.Combine(ClassCustomAppBase.PhotosFolder, "Beach.png");
            phone.Run("tap Beach.png");
            // Selecting a grid photo copies its file contents to the creator image file and
            // records its path as selected.
            Assert.Equal("beach", File.ReadAllText(ClassCustomAppBase.CreatorLabelText.CreatorImageFile));
            Assert.Equal(beach, SingletonSelectedPath.Instance.selectedPhotoPath);
            Assert.True(SelectOverlayItem.Instance.HasImageSelected);

            // Photo3's file is removed, so tapping it must leave the selection on Beach.
            File.Delete(Path.Combine(ClassCustomAppBase.PhotosFolder, "Photo3.png"));
            phone.Run("tap Photo3.png");
            Assert.Equal(beach, SingletonSelectedPath.Instance.selectedPhotoPath);

            // Delete removes Beach's row from the grid and its copied file.
            Assert.DoesNotContain("Beach.png", phone.Run("tap delete"));
            Assert.False(File.Exists(beach));
        }

        [Fact]
        public async Task SlideshowSwitchOpensThePremiumOverlayUntilUnlockedThenFillsTheSlideshow()
        {
            var phone = OpenSelectPhotos();
            // The interval picker stays disabled until the slideshow is on.
            Assert.False(Named<Picker>(phone, "slideshowIntervalPicker").IsEnabled);

            var screen = phone.Run("set switchSlideshow on");
            Assert.Contains(PremiumText, screen);
            // The overlay opens and the switch is turned back off.
            Assert.Contains("Switch switchSlideshow: off", screen);

            Assert.DoesNotContain(PremiumText, phone.Run("tap X"));
            // Unlocks the slideshow directly instead of through an ad or purchase.
            SelectOverlayItem.Instance.SlideShow = true;
            screen = phone.Run("set switchSlideshow on");
            Assert.DoesNotContain(PremiumText, screen);
            Assert.True(SingletonSlideshow.Instance.SlideshowEnabled);
            Assert.True(Named<Picker>(phone, "slideshowIntervalPicker").IsEnabled);
            // With the slideshow on, each photo is followed by a checkmark image.
            Assert.Contains("- [image Photo1.png] | [image checkmark.png] | [image Photo2.png] | [image checkmark.png]", screen);
            // Tapping a checkmark does not reach the grid's item tapped handler.
            Assert.DoesNotContain("Item tapped", phone.Run("tap checkmark.png"));
            // The database then holds four slideshow pictures.
            Assert.Equal(4, (await ClassCustomAppBase.AppDatabase.GetSlideShowPictures()).Count);
        }

        [Fact]
        public async Task LongerIntervalNeedsPremiumAndFullScreenSlideshowShowsPhotosAtTheInterval()
        {
            var phone = OpenSelectPhotos();
            SelectOverlayItem.Instance.SlideShow = true;
            phone.Run("set switchSlideshow on");
            var screen = phone.Run("set slideshowIntervalPicker 10 sec");
            // The picker's full list of intervals, in seconds.
            Assert.Contains("{8 sec | 10 sec | 15 sec | 20 sec | 25 sec | 30 sec | 60 sec | 120 sec | 300 sec}", screen);
            // Any interval above 8 seconds needs premium: an alert, then OK opens the premium
            // page, and the interval stays at 8.
            Assert.Contains(AppResources.AppMsgSlideshowSingleDelayAlert, screen);
            phone.Run("tap OK");
            Assert.IsType<InAppIncludedWithPremium>(phone.CurrentPage);
            Assert.Equal(8, SingletonSlideshow.Instance.SlideShowNextItemTimeInterval);
            phone.Run("back");
            // Back leaves the picker on its first entry, 8 sec.
            Assert.Equal(0, Named<Picker>(phone, "slideshowIntervalPicker").SelectedIndex);

            // Premium through the real path: the store, set by this test, holds a purchase.
            CrossInAppBilling.Current.Purchases.Add(new InAppBillingPurchase { ProductId = "cttm_app_purchase299", State = PurchaseState.Purchased });
            // Confirms the added purchase is seen as premium before the picker is tried again.
            Assert.True(await new Services.PurchaseService().WasItemPurchased());
            phone.Run("set slideshowIntervalPicker 10 sec");
            // Once purchased, any picker entry is taken as chosen, up or down.
            Assert.Equal(10, SingletonSlideshow.Instance.SlideShowNextItemTimeInterval);
            phone.Run("set slideshowIntervalPicker 8 sec");
            Assert.Equal(8, SingletonSlideshow.Instance.SlideShowNextItemTimeInterval);

            // A one second interval keeps the wait short.
            SingletonSlideshow.Instance.SlideShowNextItemTimeInterval = 1;
            // Leaves Select Photos so Full Screen Slideshow can be tapped.
            phone.Run("back");
            phone.Run("tap Full Screen Slideshow");
            var slideshow = Assert.IsType<FullScreenSlideshowPage>(phone.CurrentPage);
            // Reads the file name from the Image the slideshow page shows.
            string Shown() => Path.GetFileName(((FileImageSource)((Image)slideshow.Content).Source).File);
            Assert.Equal("Photo1.png", Shown());
            // Two steps of one second; at the default 8 s the third photo would take 16 s.
            TestData.WaitUntil(() => Shown() == "Photo3.png");
        }

        [Fact]
        public void SelectAllTogglesToDeselectAllAndBack()
        {
            var phone = OpenSelectPhotos();
            SelectOverlayItem.Instance.SlideShow = true;
            phone.Run("set switchSlideshow on");

            // The button's label flips to Deselect All and isSelectAllOn follows it, then both
            // flip back.
            Assert.Contains("Deselect All", phone.Run("tap Select All"));
            Assert.True(SelectOverlayItem.Instance.isSelectAllOn);
            Assert.DoesNotContain("Deselect All", phone.Run("tap Deselect All"));
            Assert.False(SelectOverlayItem.Instance.isSelectAllOn);
        }

        [Fact]
        public void PremiumOverlayButtonsAndBack()
        {
            var phone = OpenSelectPhotos();
            // The price tier sets the amount shown on the overlay's purchase button, here $4.99.
            AppSettings.CurrentAppPriceEnum = FirebaseModels.AppPriceEnum.productId499;
            Assert.Contains("[Purchase Premium $4.99]", phone.Run("set switchSlideshow on"));
            phone.Run("tap Purchase Premium");
            Assert.IsType<InAppIncludedWithPremium>(phone.CurrentPage);
            phone.Run("back");

            // Two ads unlock the slideshow.
            phone.Run("set switchSlideshow on");
            // The count runs to 2; each step shows a dialog closed with OK before the next.
            Assert.Contains("AD watched 1/2", phone.Run("tap Watch 5 Short Ads To Unlock The Slideshow"));
            phone.Run("tap OK");
            Assert.Contains("AD watched 2/2", phone.Run("tap Watch 5 Short Ads To Unlock The Slideshow"));
            phone.Run("tap OK");
            // The unlock lands after the dialog, so the test waits for the overlay to close.
            TestData.WaitUntil(() => !phone.Run("show").Contains(PremiumText));
            Assert.True(SelectOverlayItem.Instance.SlideShow);

            // An ad unlocks two photos, kept in the local database.
            SelectOverlayItem.Instance.SlideShow = false;
            phone.Run("set switchSlideshow on");
            phone.Run("tap Watch A Short Ad To Unlock 2 Random Photos");
            TestData.WaitUntil(() => !phone.Run("show").Contains(PremiumText));
            // The unlock flag is kept in row 1 of LocalSQLiteSetting in the app's SQLite file.
            using (var db = new SQLiteConnection(AppDatabase.DatabasePath))
                Assert.True(db.Find<LocalSQLiteSetting>(1).UnlockTwoPhotos);

            // The page's own back button leaves it.
            phone.Run("tap back_arrow.png");
            Assert.IsNotType<PhotoGridPage>(phone.CurrentPage);
        }

        [Fact]
        public void PaidBuildsHideTheAdButtons()
        {
            // Set before the phone starts, so the page is built as a paid build; Dispose sets it
            // back.
            SingletonPackageName.Instance.IsFreeVersion = false;
            var screen = OpenSelectPhotos().Run("set switchSlideshow on");
            // The overlay still opens, but without any Watch buttons.
            Assert.Contains(PremiumText, screen);
            Assert.DoesNotContain("Watch", screen);
        }

        [Fact]
        public void PurchaseFindsTheStoreUnpaidAndTheCheckFindsNoPurchase()
        {
            var phone = OpenSelectPhotos();
            phone.Run("set switchSlideshow on");
            // The first "here" link on the overlay leads to the purchase page.
            phone.Run("tap here");
            // With no purchase in the store, buying reports the ad-supported message and FullApp
            // stays false.
            Assert.Contains("App not purchased, continuing Ad Supported version.", phone.Run("tap Purchase"));
            Assert.False(AppSettings.FullApp);
            phone.Run("tap OK");
            phone.Run("back");

            phone.Run("set switchSlideshow on");
            // "here#2" is the overlay's second "here" link; it opens the previous purchase check,
            // which finds none.
            Assert.Contains("No previous purchase was found.", phone.Run("tap here#2"));
            Assert.IsType<CheckForPreviousPurchasePage>(phone.CurrentPage);
        }
    }
}
