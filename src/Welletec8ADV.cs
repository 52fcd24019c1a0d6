/*
 * Wraps two ad services behind one singleton: InMobi serves the bottom banner and interstitials,
 * and TGSDK serves rewarded video. Each ad type follows a Ready, IsReady and Show pattern, and
 * these methods catch and log exceptions, so a failure ends as a false result or no action. The
 * banner and interstitial are cached in fields and set back to null once destroyed, shown or
 * failed, so the next Ready call builds a new one. Ad events become short status strings such as
 * PrepareSuccess, AdClose or FailedPlaying, passed to the callbacks the game registers through the
 * two setters.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System;
using  Welletec.Module;
using  Welletec.Util;
using Welletec.Config;
using Together;
using InMobiAds.Api;



public class Welletec8ADV : Welletec.Singleton.SingletonMono<Welletec8ADV>
{

    /// <summary>
    /// Cached banner; null means no banner exists, and BannerReady only builds one while this is
    /// null.
    /// </summary>
    private BannerAd bannerAd;

    /// <summary>
    /// Cached interstitial, cleared after each show or load failure; handlers on a cleared instance
    /// stay subscribed to it.
    /// </summary>
    private InterstitialAd interstitialAd;

    /// <summary>
    /// Receives rewarded-video status strings from ReadyVideoAdCallBack; when null, those events
    /// are only logged.
    /// </summary>
    private System.Action<string>  rewardCallBack;

    private System.Action<string>  interstitialCallBack;


    public override void OnSingletonInit()
    {
        // The init callback is assigned before Initialize so it is in place when initialization
        // finishes.
        TGSDK.SDKInitFinishedCallback = (msg) =>
        {
            TGSDK.TagPayingUser(TGPayingUser.TGMediumPaymentUser, "CNY", 0f, 0f);
        };
        // Both the InMobi account id and the TGSDK app id come from Welletec8CoreModel.data, which
        // must be set before this runs.
        InMobiPlugin inMobiPlugin = new InMobiPlugin(Welletec8CoreModel.data.inmobiaccid);
        inMobiPlugin.SetAge(23);
        TGSDK.Initialize(Welletec8CoreModel.data.tgsdkappid);
    }

    /// <summary>
    /// Both setters replace any earlier callback rather than adding to it; passing null stops
    /// forwarding.
    /// </summary>
    public void setRewardCallBack(System.Action<string> rewardCallBack)
    {
        this.rewardCallBack = rewardCallBack;
    }
    public void setInterstitialCallBack(System.Action<string> interstitialCallBack)
    {
        this.interstitialCallBack = interstitialCallBack;
    }


    



    /// <summary>
    /// 底部Banner广告 准备
    /// </summary>
    public void BannerReady()
    {
        try
        {
            Debug.Log("dornerex banner ready");

            // Returns early when a banner already exists, so repeated calls never load a second
            // banner.
            if (bannerAd != null)
            {
                return;
            }
            string bannerid = Welletec8CoreModel.data.inmobibannerid;

            bannerAd = new BannerAd(bannerid, 320, 50, 5);


            bannerAd.LoadAd();

        }
        catch (Exception e)
        {
            Debug.LogError("dornerex lib error " + e);
        }
    }
    /// <summary>
    /// 底部Banner广告显示
    /// </summary>
    public void BannerShow(bool show)
    {
        try
        {
            Debug.Log("dornerex banner show " + show);
            // Hiding destroys the banner and clears the field, so a later show builds and loads a
            // new one through BannerReady.
            if (!show)
            {   //隐藏
                if (bannerAd != null)
                {
                    bannerAd.DestroyAd();
                }
                bannerAd = null;

            }
            else
            {
                // Showing while a banner exists does nothing; only a missing banner triggers
                // BannerReady.
                if (bannerAd == null)
                {
                    BannerReady();
                    return;
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError("dornerex lib error " + e);
        }
    }

    /// <summary>
    /// 自定义Banner广告
    /// </summary>
    public void BannerCustomReady(int id, int height, int width)
    {
    }
    /// <summary>
    /// 自定义Banner广告
    /// </summary>
    public void BannerCustomShow(int id, bool show)
    {
    }

    /// <summary>
    /// 插屏广告显示
    /// </summary>
    public bool IntersAdShow(bool show)
    {
        try
        {
            Debug.Log("dornerex Intersadshow " + show);
            if (!show)
            {
                return false;
            }

            // When nothing is cached this creates an instance and starts its load, and the
            // readiness check below runs on it within the same call; if creation failed the field
            // is null, the resulting exception is caught and false is returned.
            if (interstitialAd == null)
            {
                IntersAdReady();
            }

            if (interstitialAd.isReady())
            {
                interstitialAd.Show();

                // Clearing the field means the next show or ready call loads a fresh interstitial,
                // while the shown instance still reports its dismissal through HandleAdDismissed.
                interstitialAd = null;

                return true;
            }
            return false;

        }
        catch (Exception e)
        {
            Debug.LogError("dornerex lib error " + e);
            return false;
        }
    }


    

    /// <summary>
    /// 插屏广告是否准备好
    /// </summary>
    public bool IntersAdIsReady()
    {
        try
        {

            bool ready = false;

            // A missing instance reports false and, unlike IntersAdShow, does not start a load.
            if (interstitialAd == null)
            {
                ready = false;
            }
            else
            {
                ready = interstitialAd.isReady();
            }


            Debug.Log("dornerex Intersadisready " + ready);

            return ready;

        }
        catch (Exception e)
        {
            Debug.LogError("dornerex lib error " + e);
            return false;
        }
    }




    /// <summary>
    /// 插屏广告准备
    /// </summary>
    public void IntersAdReady()
    {
        try
        {
            string intersadid = Welletec8CoreModel.data.inmobistaticid;


            Debug.Log("dornerex IntersAdReady " + interstitialAd + " id " + intersadid);

            // The id is read and logged before this guard, but a cached instance is kept and no
            // second load starts.
            if (interstitialAd != null)
            {
                return;
            }

            interstitialAd = new InterstitialAd(intersadid);
            interstitialAd.OnAdLoadSucceeded += HandleOnAdLoadSucceeded;
            interstitialAd.OnAdLoadFailed += HandleAdLoadFailed;
            interstitialAd.OnAdDisplayed += HandleAdDisplayed;
            interstitialAd.OnAdDismissed += HandleAdDismissed;
            interstitialAd.OnAdInteraction += HandleAdInteraction;
            interstitialAd.OnUserLeftApplication += HandleUserLeftApplication;
            interstitialAd.OnAdReceived += HandleAdReceived;
            interstitialAd.OnAdDisplayFailed += HandleAdDisplayFailed;
            interstitialAd.OnAdWillDisplay += HandleAdWillDisplay;
            interstitialAd.LoadAd();

        }
        catch (Exception e)
        {
            // A failure anywhere in creation or subscription drops the partial instance so the
            // next call starts over.
            interstitialAd = null;
            Debug.LogError("dornerex lib error " + e);
        }
    }

    /// <summary>
    /// 激励视频广告显示
    /// </summary>
    public bool ReadyVideoAdShow(bool show, Action successCallback = null)
    {
        try
        {
            Debug.Log("dornerex ReadyVideoAdShow " + show);
            if (!show)
            {
                return false;
            }


            if (TGSDK.CouldShowAd(Welletec8CoreModel.data.tgsdkscid) == true)
            {
                if (successCallback != null)
                {
                    // Passing a success callback replaces the reward handler set by
                    // ReadyVideoAdReady, so from then on a reward runs successCallback instead of
                    // sending FinishedPlaying to rewardCallBack.
                    TGSDK.AdRewardSuccessCallback = (msg) =>
                        {
                            successCallback.Invoke();
                        };
                    var path = TGSDK.GetCPImagePath(Welletec8CoreModel.data.tgsdkscid);

                    // The CP view is shown and its close reported only when TGSDK returns an image
                    // path for the scene id.
                    if (path != null)
                    {
                        TGSDK.ShowCPView(Welletec8CoreModel.data.tgsdkscid);
                        TGSDK.ReportCPClose(Welletec8CoreModel.data.tgsdkscid);
                    }


                }
                // The ad is shown whether or not a callback was given; true only means CouldShowAd
                // allowed the show.
                TGSDK.ShowAd(Welletec8CoreModel.data.tgsdkscid);
                return true;
            }
            else
            {
                return false;

            }



        }
        catch (Exception e)
        {
            Debug.LogError("dornerex lib error " + e);

            return false;
        }
    }

    /// <summary>
    /// 激励视频广告是否准备好
    /// </summary>
    public bool ReadyVideoAdIsReady()
    {
        try
        {


            Debug.Log("dornerex ReadyVideoAdIsReady ");

            // Only queries TGSDK and never starts a preload itself.
            return TGSDK.CouldShowAd(Welletec8CoreModel.data.tgsdkscid);


        }
        catch (Exception e)
        {
            Debug.LogError("dornerex lib error " + e);

            return false;
        }
    }




    /// <summary>
    /// 激励视频广告准备
    /// </summary>
    public void ReadyVideoAdReady()
    {
        try
        {

            Debug.Log("dornerex ReadyVideoAdReady ");

            // Each assignment replaces the previous TGSDK handler, so calling this again re-wires
            // rather than stacks handlers; events given empty handlers are ignored.
            TGSDK.PreloadAdSuccessCallback = (msg) =>
                 {
                     ReadyVideoAdCallBack("PrepareSuccess");
                 };
            TGSDK.PreloadAdFailedCallback = (msg) =>
             {

             };
            TGSDK.CPAdLoadedCallback = (msg) =>
             {

             };
            TGSDK.VideoAdLoadedCallback = (msg) =>
             {

             };

            TGSDK.AdShowSuccessCallback = (msg) =>
             {
                 ReadyVideoAdCallBack("StartPlaying");
             };

            TGSDK.AdShowFailedCallback = (msg) =>
             {

             };

            TGSDK.AdCompleteCallback = (msg) =>
             {

             };

            TGSDK.AdCloseCallback = (msg) =>
             {
                 ReadyVideoAdCallBack("AdClose");
             };

            TGSDK.AdClickCallback = (msg) =>
             {

             };

            TGSDK.AdRewardSuccessCallback = (msg) =>
             {

                 ReadyVideoAdCallBack("FinishedPlaying");
             };
            TGSDK.AdRewardFailedCallback = (msg) =>
            {

                ReadyVideoAdCallBack("FailedPlaying");
            };

            // Preloading starts only after every handler is assigned, so this load's result
            // reaches the handlers above.
            TGSDK.PreloadAd();


        }
        catch (Exception e)
        {
            Debug.LogError("dornerex lib error " + e);
        }
    }



    private void ReadyVideoAdCallBack(string message)
    {
        // Logs every status, then forwards it only when a reward callback is set.
        Debug.Log("dornerex ReadyVideoAdCallBack " + message + " " + rewardCallBack);

        if (rewardCallBack != null)
        {
            rewardCallBack(message);
        }

    }
    /// <summary>
    /// Interstitial counterpart of ReadyVideoAdCallBack; only FailedPlaying and AdClose are ever
    /// sent, from the handlers below.
    /// </summary>
    private void InterstitialAdCallBack(string message)
    {
        Debug.Log("dornerex InterstitialAdCallBack " + message + " " + interstitialCallBack);
        if (interstitialCallBack != null)
        {
            interstitialCallBack(message);
        }

    }

    #region 广告回调相关范例

    /// <summary>
    /// Handlers with an empty body are subscribed in IntersAdReady but forward nothing.
    /// </summary>
    public void HandleOnAdLoadSucceeded(object sender, EventArgs args)
    {
    }

    /// <summary>
    /// Interstitial load failures use the same FailedPlaying string as the rewarded path. The
    /// failed ad is dropped so the next IntersAdReady loads a new one.
    /// </summary>
    public void HandleAdLoadFailed(object sender, AdLoadFailedEventArgs args)
    {
        interstitialAd = null;
        InterstitialAdCallBack("FailedPlaying");
    }

    public void HandleAdDisplayed(object sender, EventArgs args)
    {
    }

    public void HandleAdDismissed(object sender, EventArgs args)
    {
        InterstitialAdCallBack("AdClose");
    }

    public void HandleAdInteraction(object sender, AdInteractionEventArgs args)
    {
    }

    public void HandleUserLeftApplication(object sender, EventArgs args)
    {
    }

    public void HandleAdReceived(object sender, EventArgs args)
    {
    }

    public void HandleAdWillDisplay(object sender, EventArgs args)
    {
    }

    public void HandleAdDisplayFailed(object sender, EventArgs args)
    {
    }

    #endregion




}
