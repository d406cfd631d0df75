/*
 * Pop-up kinds numbered 1 to 5; the default value 0 names none.
 */
namespace Shared.Enums
{
    public enum PopUpTypeEnum
    {
        GeneralOk = 1,
        YesNo = 2,
        AddUserDevicePhoto = 3,
        DeleteUserDevicePhoto = 4,
        OkCancelRememberDataCharges = 5
    }
}
