// Stand-in for FFImageLoading.Forms: CachedImage is a plain Xamarin.Forms Image here, with the
// caching settings PhotoGridPage.xaml sets kept as values; nothing is cached.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public bool InvalidateLayoutAfterLoaded { get; set; }

        public int CacheDuration { get; set; }

        public int RetryCount { get; set; }
    }
}
