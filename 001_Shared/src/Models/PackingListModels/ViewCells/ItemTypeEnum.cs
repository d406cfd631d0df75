/*
 * Distinguishes an item cell from an add-item cell; values start at one, so zero matches no
 * member.
 */
namespace Shared.Models.PackingListModels.ViewCells
{
    public enum ItemTypeEnum
    {
        Item = 1,
        AddItem = 2,

    }
}
