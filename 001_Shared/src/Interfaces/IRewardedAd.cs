/*
 * Declares initializing a rewarded video by ad type, starting it asynchronously with a bool
 * result, and checking load state.
 */
using Shared.Enums;
using System.Threading.Tasks;

namespace Shared.Interfaces
{
    public interface IRewardedAd
    {
        void InitializeRewardVideo(AdRewardedTypeEnum adType);
        Task<bool> StartRewardedVideoAd();
        bool IsLoaded { get; }
    }
}
