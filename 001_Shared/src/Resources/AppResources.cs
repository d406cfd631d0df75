/*
 * Reads two texts from the resource set built into this assembly; each property asks the one
 * shared ResourceManager on every read, using its own name as the key and the current UI culture.
 */
using System.Resources;

namespace Shared
{
    /// <summary>
    /// Strongly typed access to the texts in AppResources.resx.
    /// </summary>
    public class AppResources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("Shared.src.Resources.AppResources", typeof(AppResources).Assembly);

        public static string AppMsgSlideshowSingleDelayAlert => resourceManager.GetString(nameof(AppMsgSlideshowSingleDelayAlert));

        public static string AppButtonUploadImageFromCollectionLosePhoto => resourceManager.GetString(nameof(AppButtonUploadImageFromCollectionLosePhoto));
    }
}
