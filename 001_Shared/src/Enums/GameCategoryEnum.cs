/*
 * Game categories 0 to 2 with display titles, such as "All Categories".
 */
using System.ComponentModel;

namespace Shared.Enums
{
    public enum GameCategoryEnum
    {
        [Description("Movies")]
        Movies,
        [Description("Parks")]
        Parks,
        [Description("All Categories")]
        AllCategories
    }
}
