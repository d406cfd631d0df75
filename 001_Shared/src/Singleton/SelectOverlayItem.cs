namespace Shared.Singleton
{
    /// <summary>
    /// Photo selection state and the unlocks earned by watching ads during this run of the app.
    /// </summary>
    public class SelectOverlayItem
    {
        public static SelectOverlayItem Instance { get; } = new SelectOverlayItem();

        public bool isSelectAllOn { get; set; }
        public bool isSelectedImageAsync { get; set; }
        public bool HasImageSelected { get; set; }
        public bool UnlockTwoPhotos { get; set; }
        public bool UnlockTwoPhotosDown { get; set; }
        public bool MultiplePhotos { get; set; }
        public bool OneMoreTap { get; set; }

        /// <summary>
        /// The widget slideshow is unlocked.
        /// </summary>
        public bool SlideShow { get; set; }
    }
}
