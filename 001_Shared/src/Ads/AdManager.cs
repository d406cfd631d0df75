using System.Threading.Tasks;
using Shared.Enums;
using Shared.Interfaces;
using Xamarin.Forms;

namespace Shared
{
    /// <summary>
    /// Shows the platform's rewarded video ads.
    /// </summary>
    public class AdManager
    {
        public static AdManager AdManagerInstance { get; } = new AdManager();

        /// <summary>
        /// Plays a rewarded ad for the named reward; the result says whether it was watched.
        /// </summary>
        public async Task<bool> ShowRewardedAdTask(string reward)
        {
            var rewardedAd = DependencyService.Get<IRewardedAd>();
            if (rewardedAd == null)
                return false;

            rewardedAd.InitializeRewardVideo(AdRewardedTypeEnum.Rewarded);
            if (!rewardedAd.IsLoaded)
                return false;

            return await rewardedAd.StartRewardedVideoAd();
        }
    }
}
