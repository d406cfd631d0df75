using System.Collections.ObjectModel;

namespace Shared.Models.PackingListModels
{
    /// <summary>
    /// A named group of the packing list and its items.
    /// </summary>
    public class PackingItemGroup : ObservableCollection<PackingItem>
    {
        public string GroupName { get; set; }
    }
}
