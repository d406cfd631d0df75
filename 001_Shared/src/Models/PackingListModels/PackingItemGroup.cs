using System.Collections.ObjectModel;

namespace Shared.Models.PackingListModels
{
    /// <summary>
    /// A named group of the packing list and its items, and whether the user keeps it in the PDF.
    /// </summary>
    public class PackingItemGroup : ObservableCollection<PackingItem>
    {
        public string GroupName { get; set; }

        public bool IsSelected { get; set; } = true;
    }
}
