/*
 * Widget kinds 0 to 2 whose Description text equals each member name exactly.
 */
using System.ComponentModel;

namespace Shared.Enums
{
    public enum WSWidgetTypeEnum
    {
        [Description("Frame")]
        Frame,
        [Description("CircleImage")]
        CircleImage,
        [Description("CircleSolid")]
        CircleSolid
    }
}
