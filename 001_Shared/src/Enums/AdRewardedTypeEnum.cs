namespace Shared.Enums
{
    /// <summary>
    /// Kind of rewarded or interstitial ad to load.
    /// </summary>
    public enum AdRewardedTypeEnum
    {
        Rewarded
    }
}
