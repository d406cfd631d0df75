/*
 * Forwards navigation calls unchanged to the INavigation given at construction. PopAsync returns
 * that navigation's own task, so awaiting it waits for the pop itself.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Shared.FrameworkOverrides
{
    /// <summary>
    /// Runs a page's navigation calls on its INavigation.
    /// </summary>
    public class NavigationDispatcher
    {
        readonly INavigation navigation;

        public NavigationDispatcher(INavigation navigation)
        {
            this.navigation = navigation;
        }

        public void InsertPageBefore(Page page, Page before)
        {
            navigation.InsertPageBefore(page, before);
        }

        public Task PopAsync(bool animated)
        {
            return navigation.PopAsync(animated);
        }
    }
}
