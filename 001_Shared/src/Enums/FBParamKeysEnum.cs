using System.ComponentModel;

namespace Shared.Enums
{
    /// <summary>
    /// Each Description is the literal key read from the notification payload, so it must match the
    /// sender's spelling and case exactly.
    /// </summary>
    public enum FBParamKeysEnum
    {
        [Description("title")]
        TitleKey,

        [Description("body")]
        BodyKey,

        [Description("category")]
        CategoryKey,

        [Description("NotificationCameFromAppKey")]
        NotificationCameFromAppKey,

        [Description("big_picture_url")]
        BigPictureUrlKey,

        /// <summary>
        /// The payload key is "postUrl" in camel case, unlike the snake-case "big_picture_url"
        /// above.
        /// </summary>
        [Description("postUrl")] //notice this StartCaps vs how it is for the Key name ... key in notification is postUrl
        PostUrlKey
    }
}
