/*
 * Declares widget operations: adding by the user's choice, refreshing days left, picture and
 * color, update checks, toasts, and an in-use query.
 */
namespace Shared.Interfaces
{
    public interface IUpdateWidget
    {
        void AddWidgetToHomeScreen(string usersWigetChoice);
        void UpdateDaysLeft();
        void UpdateBackgroundPicture();
        void UpdateWidgetColor();
        void CheckForUpdate();
        void CreateFormattedToast(string toastMessage);
        bool WidgetIsInUse();
    }
}
