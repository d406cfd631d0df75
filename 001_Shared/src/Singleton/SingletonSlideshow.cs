using System.ComponentModel;

namespace Shared.Singleton
{
    /// <summary>
    /// The widget slideshow's state, shared by the photo page and the full screen slideshow.
    /// </summary>
    public class SingletonSlideshow : INotifyPropertyChanged
    {
        public static SingletonSlideshow Instance { get; } = new SingletonSlideshow();

        public event PropertyChangedEventHandler PropertyChanged;

        private bool slideshowEnabled;

        public bool SlideshowEnabled
        {
            get => slideshowEnabled;
            set
            {
                slideshowEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SlideshowEnabled)));
            }
        }

        /// <summary>
        /// Seconds each slideshow photo stays on screen.
        /// </summary>
        public int SlideShowNextItemTimeInterval { get; set; } = 8;
    }
}
