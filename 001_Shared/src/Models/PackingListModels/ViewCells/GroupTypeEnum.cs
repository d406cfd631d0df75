/*
 * Distinguishes a group cell from an add-group cell; values start at one, so a default zero
 * matches no member.
 */
namespace Shared.Models.PackingListModels.ViewCells
{
    public enum GroupTypeEnum
    {
        Group = 1,
        AddGroup = 2,

    }




}
