using Shared.Enums;
using Xamarin.Forms;

namespace Shared.CustomControls
{
    /// <summary>
    /// Placeholder view a platform renderer fills with an ad of the given size and type.
    /// </summary>
    public class AdBanner : ContentView
    {
        public AdBannerSizesEnum AdBannerSize { get; set; }

        public AdBannerTypesEnum AdBannerType { get; set; }
    }
}
