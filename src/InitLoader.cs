/*
 * Runs the startup download of asset bundles and drives the loading meter. It starts when
 * SystemManager.InitHandler fires. It initialises AssetBundleManager and shows a privacy dialog on
 * first launch; both of its buttons go on to the bundle download. When the manifest has loaded, it
 * loads the product and sofa sprites, hides the loading image and calls LoadingCompletion. If the
 * download fails, an error dialog retries from _Initialize.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using AssetBundles;

public class InitLoader : MonoBehaviour
{
    /// <summary>
    /// Set by InitLogic; called once, at the end of _LoadingAssetBundles.
    /// </summary>
    public Action LoadingCompletion;
    public Image imgLoading;
    public Image imgMeter;

    private void Awake()
    {
        SystemManager.InitHandler += Initialize;
    }

    private void Initialize()
    {
        // Unsubscribing makes the handler run only once, even if InitHandler is raised again.
        SystemManager.InitHandler -= Initialize;

        StartCoroutine(_Initialize());
    }

    public void ShowPrivacyDialog()
    {
        // Depth 88 is set while the dialog is open, and both buttons restore 91 before loading.
        DefaultUI.CameraSPEffect.depth = 88.0f;
        var dialog = DefaultDialog.Instantiate(DialogStyle.YesNo, "本软件重视用户的隐私。\n您在使用我们的服务时，\n我们可能会收集和使用\n您的用户设备型号，网络环境以及商品内购买等相关信息。\n您使用或继续使用我们的服务，\n即意味着同意我们的《隐私协议》\n点击详情查看本软件的《隐私协议》");
        dialog.SetButtonYes("利用规则", () =>
        {
            Application.OpenURL("https://www.publisher.example/static/PrivacyPolicy.html");
            DefaultUI.CameraSPEffect.depth = 91.0f;
            LoadingAssetBundles();
        });
        dialog.SetButtonNo("同意", () =>
        {
            DefaultUI.CameraSPEffect.depth = 91.0f;
            LoadingAssetBundles();
        });
        dialog.Show();
    }

    protected IEnumerator _Initialize()
    {
        while (!Caching.ready)
            yield return null;

        AssetBundleManager.SetSourceAssetBundleDirectory("/AssetBundles2/" + Utility.GetPlatformName() + "/");

        var request = AssetBundleManager.Initialize();
        if (request != null)
            yield return StartCoroutine(request);

        imgLoading.gameObject.SetActive(true);

        if (!PlayerPrefs.HasKey("pujiafirst"))
        {
            ShowPrivacyDialog();
            // The key is written as soon as the dialog appears, so it is not shown again even if
            // the app closes before a button is tapped.
            PlayerPrefs.SetInt("pujiafirst", 1);
        }
        else
        {
            LoadingAssetBundles();
        }
    }

    private void LoadingAssetBundles()
    {
        AssetBundleManager.SetSourceAssetBundleURL("https://s3-ap-northeast-1.amazonaws.com/game-assets/AssetBundles2/");

        imgMeter.fillAmount = 0.0f;
        // The three callbacks report progress to the meter, start sprite loading on success, and
        // on failure reset the UI and offer a retry.
        AssetBundleManager.LoadingManifestAssetBundles(
            (value) =>
            {
                imgMeter.fillAmount = value;
            },
            () =>
            {
                StartCoroutine(_LoadingAssetBundles());
            },
            () =>
            {
                imgMeter.fillAmount = 0.0f;
                imgLoading.gameObject.SetActive(false);
                DefaultUI.CameraSPEffect.depth = 88.0f;
                SystemManager.ShowNetWorkErrorDialog(Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.FailedDownloadMessage), () =>
                {
                    // A retry restarts from _Initialize, so the first-launch check runs again;
                    // after a first launch the key is set and it goes straight to loading.
                    StartCoroutine(_Initialize());
                    DefaultUI.CameraSPEffect.depth = 91.0f;
                }, null);
            });
    }

    private IEnumerator _LoadingAssetBundles()
    {
        // Fixed at 0.98 while sprites load; it only reaches 1.0 once they are loaded.
        imgMeter.fillAmount = 0.98f;

        string error = string.Empty;
        LoadedAssetBundle assetBundle = null;
        // Polls once per frame until the bundle is reported loaded.
        while (assetBundle == null)
        {
            assetBundle = AssetBundleManager.GetLoadedAssetBundle("sprites/products", out error);

            yield return null;
        }

        if (assetBundle != null && string.IsNullOrEmpty(error))
        {
            foreach (var row in Google2u.Products.Instance.Rows)
            {
                // Sprites load one after another, named from the product ID; for example, ID 12
                // gives "id_12.png".
                var request = assetBundle.m_AssetBundle.LoadAssetAsync<Sprite>("id_" + row._ProductID + ".png");
                yield return request;
            }

            imgMeter.fillAmount = 1.0f;
        }

        // ソファは店舗限定商品。今のショップで開店できるお店のソファが存在することを前提にしています
        assetBundle = null;
        while (assetBundle == null)
        {
            assetBundle = AssetBundleManager.GetLoadedAssetBundle("sprites/sofas", out error);

            yield return null;
        }
        // Only the sofa sprite for the saved shop ID is loaded, as "ID_<ShopID>.png", which uses a
        // different prefix case from the product sprites.
        var sofaRequest = assetBundle.m_AssetBundle.LoadAssetAsync<Sprite>("ID_" + SystemManager.SaveData.ShopID + ".png");
        yield return sofaRequest;

        imgMeter.fillAmount = 1.0f;
        imgLoading.gameObject.SetActive(false);

        // Waiting for the end of the frame lets the hidden loading image take effect before the
        // callback switches scenes.
        yield return new WaitForEndOfFrame();

        if (LoadingCompletion != null)
            LoadingCompletion();
    }
}
