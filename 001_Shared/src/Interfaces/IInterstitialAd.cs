/*
 * Declares initializing an interstitial ad by ad type, starting it asynchronously with a bool
 * result, and reporting load state.
 */
using Shared.Enums;
using System.Threading.Tasks;

namespace Shared.Interfaces
{
    public interface IInterstitialAd
    {
        void InitializeInterstitialAd(AdRewardedTypeEnum adType);
        Task<bool> StartInterstitialAd();
        bool IsLoaded { get; }
    }
}
