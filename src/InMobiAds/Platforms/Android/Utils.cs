/*
 * Holds the fully qualified Java class names through which the Android side of the ad plugin
 * reaches its plugin, banner, interstitial and listener classes.
 */
using UnityEngine;

namespace InMobiAds.Platforms.Android
{
	class Utils
	{
        public const string InMobiPluginClassName = "com.unity.inmobi.plugin.InMobiPlugin";
        public const string InMobiPluginDummyListener = "com.unity.inmobi.plugin.InMobiPluginDummyListener";

        /// <summary>
        /// Each ad class name is paired with the listener class name below it.
        /// </summary>
        public const string BannerAdClassName = "com.unity.inmobi.plugin.Banner";
        public const string BannerAdListenerClassName = "com.unity.inmobi.plugin.UnityBannerAdListener";

        public const string InterstitialAdClassName = "com.unity.inmobi.plugin.Interstitial";
        public const string InterstitialAdListenerClassName = "com.unity.inmobi.plugin.UnityInterstitialAdListener";
    }
}
