namespace Shared.Models.PackingListModels
{
    /// <summary>
    /// One item of a packing list group.
    /// </summary>
    public class PackingItem
    {
        public string ItemName { get; set; }
    }
}
