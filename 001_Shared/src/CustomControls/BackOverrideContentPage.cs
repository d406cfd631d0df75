using System.Threading.Tasks;
using Xamarin.Forms;

namespace Shared.CustomControls
{
    /// <summary>
    /// Content page for pages that draw their own back button, with a one-button message dialog.
    /// </summary>
    public class BackOverrideContentPage : ContentPage
    {
        /// <summary>
        /// Set by pages whose own back button replaces the navigation bar's.
        /// </summary>
        public bool EnableBackButtonOverride { get; set; }

        /// <summary>
        /// Shows the message in an alert; the task ends when the user closes it.
        /// </summary>
        public Task CustomDialog(string message)
        {
            return DisplayAlert(string.Empty, message, "OK");
        }
    }
}
