/*
 * Declares two asynchronous share actions, one of which takes a Xamarin.Essentials
 * ShareTextRequest.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Shared.Interfaces
{
    public interface IXamarinEssentialsShare
    {
        Task ShareAppStoreListing();

        Task ShareBlogPost(ShareTextRequest shareRequest);

    }
}
