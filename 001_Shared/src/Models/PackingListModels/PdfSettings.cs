using System.Collections.Generic;

namespace Shared.Models.PackingListModels
{
    /// <summary>
    /// What the packing list PDF holds, as the user sets it on the packing list page: the groups to
    /// print, whether each group starts a new page, and how many blank checkbox lines follow each
    /// group.
    /// </summary>
    public static class PdfSettings
    {
        public static List<string> SelectedLists { get; set; } = new List<string>();

        public static bool PlaceEachListOnSeparatePages { get; set; } = false;

        public static int BlankCheckboxesCount { get; set; } = 0;
    }
}
