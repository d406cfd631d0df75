using System.Collections.Generic;
using Shared.Models;

namespace Shared.Singleton
{
    /// <summary>
    /// What the installed build and purchase allow.
    /// </summary>
    public class SingletonPackageName
    {
        public static SingletonPackageName Instance { get; } = new SingletonPackageName();

        /// <summary>
        /// True in the ad supported builds; the paid builds set it false at start.
        /// </summary>
        public bool IsFreeVersion { get; set; } = true;

        /// <summary>
        /// The unlocks the premium purchase holds; empty until AppSettings.FullApp is set.
        /// </summary>
        public List<string> SpecialUnlocks => AppSettings.FullApp ? new List<string> { "SpecialUnlock_NoAds" } : new List<string>();
    }
}
