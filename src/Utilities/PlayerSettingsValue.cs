/*
 * Holds fixed app settings: the product name, the bundle version, a support mail address, web
 * addresses the app uses and two tables of addresses keyed by platform.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Utilities
{
    public static class PlayerSettingsValue
    {
        public const string PRODUCT_NAME_S = "キャバ嬢２";
        public const string BUNDLE_VERSION = "1.1.0";
        public const string URL_APPS = "https://apps.example/json/apps.json";
        public const string URL_BANNERS = "https://apps.example/json/banners.json";
        public const string URL_APP_PR = "https://game.example/json/app_pr.json";
        public const string URL_SHARE = "http://www.store.example/library/9275/";
        public const string URL_MANUAL = "https://studio.example/";
        public const string MAIL_SUPPORT = "support@studio.example";
        public const string OFFICIAL_TWITTER = "https://twitter.com/example_app";
        public const string OFFICIAL_TWITTER2 = "twitter://user?id=YOUR_TWITTER_USER_ID";
        public const string OFFICIAL_HOWTOUSE = "https://game-site.example/play2.html";
        public const string URL_LINE_STAMP = "https://line.me/S/sticker/YOUR_STICKER_ID";
        public const string URL_ASSETBUNDLE = "https://assets.example/AssetBundles2/";
        public const string URL_INFORMATION_JSON = "https://game-site.example/info_shizuku/information.json";
        /// <summary>
        /// Keyed by "iOS" and "Android", the only two values Platform.OS returns. A lookup with
        /// Platform.OS therefore finds an entry unless the dictionary is changed at runtime.
        /// </summary>
        public static Dictionary<string, string> URL_APP_REVIEW = new Dictionary<string, string>
        {
            { "iOS", "itms-apps://itunes.apple.com/app/idYOUR_APP_ID?action=write-review" },
            { "Android", "https://apps.example/html/kyaba_2.html" }
    };
        /// <summary>
        /// Uses the same two platform keys as URL_APP_REVIEW.
        /// </summary>
        public static Dictionary<string, string> AMOAD_URLS =
    new Dictionary<string, string>
{
            { "iOS", "https://game.example/html/amoad/native_ios.html" },
            { "Android", "https://game.example/html/amoad/native_android.html" }
};
    }
}
