/*
 * Holds the game's shared overlay UI in one persistent instance and exposes it through static
 * methods: menu panels built from prefabs, PR, text-ad and notice web panels, the boy's tutorial
 * messages, spotlight highlights, the curtain animation and special-event effects. Awake keeps the
 * first instance in _instance and destroys any later copy, and most static members read through
 * _instance. Opening and closing menus goes through _OpenMenu and _CloseMenus, which switch the
 * footer, the header banner, the SP-effect camera and the shared IsOpenMenus flag together.
 * Curtain calls store one pending callback, which OnCompleteCurtainAnimation runs and clears when
 * the Spine animation completes, so a newer curtain call replaces an older pending one. Special
 * effects are chained through callbacks and a coroutine, and GameLogic's IsCharacterChangeWait
 * flag keeps overlapping runs from starting together.
 */
using Google2u;
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using Uniject;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Utilities;

/// <summary>
/// デフォルトのUI
/// </summary>
public class DefaultUI : MonoBehaviour
{
    /// <summary>
    /// 実態
    /// </summary>
    private static DefaultUI _instance;

    #region inspector (Canvas)
    /// <summary>
    /// 共通画面
    /// </summary>
    [Header("Default")]
    public RectTransform defaultCanvas;
    /// <summary>
    /// フッター
    /// </summary>
    public Footer mFooter;
    /// <summary>
    /// 画面を黒で1フレーム隠すパネル
    /// </summary>
    public GameObject blackPanel;
    /// <summary>
    /// ログインボーナスのパネル
    /// </summary>
    public LoginBonusPanel LoginBonusPanelPref;

    /// <summary>
    /// メニュー画面内の情報とかの画面
    /// </summary>
    [Header("Menu")]
    public RectTransform menuCanvas;
    /// <summary>
    /// ダイヤ入手方法
    /// </summary>
    public DiaItems DiaItemsPrefab;
    /// <summary>
    /// イラスト図鑑
    /// </summary>
    public IllustsAlbum IllustsAlbumPrefab;
    /// <summary>
    /// アイテム情報
    /// </summary>
    public ProductMenuItems ProductMenuItemsPrefab;
    /// <summary>
    /// お客様情報
    /// </summary>
    public CustomerItems CustomerItemsPrefab;
    /// <summary>
    /// 所持アイテム
    /// </summary>
    public ShoppingItems ShoppingItemsPrefab;
    /// <summary>
    /// ショップ
    /// </summary>
    public ShopItems ShopItemsPrefab;
    /// <summary>
    /// チャットの画面
    /// </summary>
    public ChatItems ChatItemsPrefab;
    /// <summary>
    /// お客様イベントチャットの画面
    /// </summary>
    public ChatItems EventChatItemsPrefab;
    /// <summary>
    /// 設定の画面
    /// </summary>
    public Settings SettingsPrefab;

    /// <summary>
    /// ゲーム内のWebViewを表示
    /// </summary>
    [Header("WebView")]
    public GameObject amoAdPanel;
    /// <summary>
    /// ゲーム内の検索バナー
    /// </summary>
    public UniWebView webViewSquare;
    /// <summary>
    /// アイテム投資の画面
    /// </summary>
    public WebViewPanel WebViewPanelPrefab;
    /// <summary>
    /// PR　画面
    /// </summary>
    public TipsViewPanel TipsViewPanelPrefab;
    /// <summary>
    /// テキスト広告の画面
    /// </summary>
    public TextADPanel TextADPanelPrefab;

    /// <summary>
    /// 坊やとメッセージを表示する場所
    /// </summary>
    [Header("Boy")]
    public RectTransform boyCanvas;
    /// <summary>
    /// 坊やのアニメーション
    /// </summary>
    public SkeletonAnimation boyAnimation;
    /// <summary>
    /// 坊やの吹き出し
    /// </summary>
    public MessageBox messageBox;
    /// <summary>
    /// 拡大表示する文字
    /// </summary>
    public Text txtChange;

    /// <summary>
    /// 特殊演出を表示するキャンバス
    /// </summary>
    [Header("Special Effect")]
    /// <summary>
    /// 特殊演出を表示する場所
    /// </summary>
    public ShowIllust ShowIllustPrefab;
    /// <summary>
    /// 下記特殊演出を行うカメラ
    /// </summary>
    public Camera cameraSPEffect;
    /// <summary>
    /// カーテン
    /// </summary>
    public SkeletonAnimation animeCurtain;
    /// <summary>
    /// カーテンアニメーションが終了したときのデリゲータ
    /// </summary>
    private Action curtainFinishDelegate;

    /// <summary>
    /// スポットライトを表示するカメラ
    /// </summary>
    [Header("Spotlight")]
    public Camera cameraSpotlight;
    /// <summary>
    /// スポットライトを表示するキャンバス
    /// </summary>
    public RectTransform spotlightCanvas;
    /// <summary>
    /// スポットライトの説明文
    /// </summary>
    public Text SpotlightUITEXTPrefab;

    /// <summary>
    /// The static accessors read fields through _instance, so calling them before any DefaultUI has
    /// run Awake throws a NullReferenceException.
    /// </summary>
    public static RectTransform DefaultCanvas
    {
        get { return _instance.defaultCanvas; }
    }

    /// <summary>
    /// Returns the inspector field mFooter as it stands, which may be null; SetActiveFooter checks
    /// for that before using it.
    /// </summary>
    public static Footer Footer
    {
        get { return _instance.mFooter; }
    }

    /// <summary>
    /// メニュー画面のキャンバス
    /// </summary>
    public static RectTransform MenuCanvas
    {
        get { return _instance.menuCanvas; }
    }

    public static GameObject AmoAdPanel
    {
        get { return _instance.amoAdPanel; }
    }

    /// <summary>
    /// 坊やを表示するキャンバス
    /// </summary>
    public static GameObject BoyCanvas
    {
        // Returns the canvas's GameObject rather than the RectTransform stored in boyCanvas.
        get { return _instance.boyCanvas.gameObject; }
    }

    public static Camera CameraSPEffect
    {
        get { return _instance.cameraSPEffect; }
    }

    /// <summary>
    /// メニュー表示中かどうか
    /// </summary>
    public static bool IsOpenMenus = false;
    #endregion

    /// <summary>
    /// 開始するときセットアップ
    /// </summary>
    private void Awake()
    {
        // The first DefaultUI to wake becomes the shared instance and survives scene loads. Any
        // later copy destroys its whole GameObject, so the statics keep pointing at a single
        // object.
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            DestroyObject(this.gameObject);
        }
    }

    /// <summary>
    /// CurtainOpen with a timeScale of 0 sets the curtain's "out" animation without advancing it,
    /// and it stores no finish callback.
    /// </summary>
    private void Start()
    {
        // カーテンを開く
        CurtainOpen(0f);
        // Each completed curtain animation raises OnCompleteCurtainAnimation, which runs and
        // clears the one pending curtain callback.
        animeCurtain.state.Complete += OnCompleteCurtainAnimation;
        // 坊やを非表示にする
        boyCanvas.gameObject.SetActive(false);
        // Admobは表示させない
        SystemManager.ADF.hideBannerAd(1);
    }

    /// <summary>
    /// Has the UniWebView load-begin shape. When the ad domain appears in the URL, the page is
    /// opened in the external browser and the in-app load is stopped. IndexOf gives -1 when the
    /// domain is absent and 0 when the URL starts with it, so only a match after the first
    /// character passes the check.
    /// </summary>
    private void OnLoadBegin(UniWebView webView, string loadingUrl)
    {
        if (0 < loadingUrl.IndexOf("d.amoad.com"))
        {
            Application.OpenURL(loadingUrl);
            webView.Stop();
        }
    }

    /// <summary>
    /// PRを表示する
    /// </summary>
    /// <param name="Close"></param>
    public static void ShowTips(Action Close = null)
    {
        // ShowPR runs first with forceShow false. The tips panel is then shown only from its close
        // callback, so two panels can appear one after the other.
        ShowPR(()=>{
            // Runs after the PR panel closes, or at once when ShowPR shows nothing. CanShowTips is
            // asked a second time here, and its answer decides whether a second panel follows.
            if (SystemManager.CanShowTips())
            {
                var tipsPanel = Instantiate<TipsViewPanel>(_instance.TipsViewPanelPrefab);
                // Unlike ShowPR, this panel gets false as Show's second argument.
                tipsPanel.Show(_instance.menuCanvas,false);
                // The caller's Close is attached to the second panel instead of being called here.
                tipsPanel.Close = Close;
            }
            else if(Close!=null)
            {
                // When no second panel is shown, Close runs now, so callers can chain on it in
                // either case.
                Close();
            }
        },false);   
    }

    /// <summary>
    /// PRを表示する
    /// </summary>
    /// <param name="Close"></param>
    /// <param name="forceShow">条件に関係なく黒背景で表示するかどうか</param>
    public static void ShowPR(Action Close = null, bool forceShow = false)
    {   
        // Without forceShow, SystemManager.CanShowTips decides. When nothing is shown, Close still
        // runs immediately, so the caller's continuation is never dropped on this path.
        if (forceShow || SystemManager.CanShowTips())
        {
            var tipsPanel = Instantiate<TipsViewPanel>(_instance.TipsViewPanelPrefab);
            tipsPanel.Show(_instance.menuCanvas, true);

            if (forceShow)
            {
                // With forceShow, the panel's background is forced to opaque black and the CanShowTips
                // check is skipped.
                tipsPanel.GetComponent<Image>().color = new Color(0, 0, 0, 1);
            }

            // Close is stored on the panel rather than invoked, so its timing is left to
            // TipsViewPanel.
            tipsPanel.Close = Close;
        }
        else if (Close != null)
        {
            Close();
        }
    }

    /// <summary>
    /// テキスト広告を表示させる
    /// </summary>
    /// <param name="Close"></param>
    public static void ShowTextAD(Action Close = null)
    {
        // Follows the same pattern as ShowPR. The panel receives Close when one is shown;
        // otherwise Close runs at once.
        if (SystemManager.CanShowTextAD())
        {
            var textADPanel = Instantiate<TextADPanel>(_instance.TextADPanelPrefab);
            textADPanel.Show();
            textADPanel.Close = Close;
        }
        else if (Close != null)
        {
            Close();
        }
    }

    /// <summary>
    /// ゲーム画面上部ののMA記事を開く
    /// </summary>
    public static void ShowInformation(bool isSplashShow = true, Action Close = null)
    {
        // When isSplashShow is false, the CanShowInformation check is skipped and the notice is
        // always fetched.
        if (isSplashShow ? SystemManager.CanShowInformation() : true)
        {
            // This please-wait dialog has its button row hidden, so the user can't dismiss it;
            // each network callback below dismisses it instead.
            var dialog = DefaultDialog.Instantiate(DialogStyle.OK, Google2uStringLocalize.GetLocalize(Languages.rowIds.PleaseWait));
            dialog.btnYes.transform.parent.gameObject.SetActive(false);
            dialog.Show();

            // The ts parameter is the local time as twelve digits (two each for year, month, day,
            // hour, minute and second), so each request URL differs. Of the four callbacks, only
            // the first parses the reply; the other three show the network error dialog.
            SystemManager.NetworkConnection("https://info.example/info/information.json?ts=" + DateTime.Now.ToString("yyMMddHHmmss"),
            // 成功
            (www) =>
            {
                DebugEx.EditorCode(() =>
                {
                    Debug.Log(www.text);
                });

                // ダイアログを消す
                dialog.Dismiss();
                
                // The reply must be a JSON object. Anything else leaves data null and falls
                // through to the error dialog with Close.
                var data = MiniJSON.Json.Deserialize(www.text) as IDictionary;
                if (data != null)
                {
                    var url = data["url"] + "?ts=" + DateTime.Now.ToString("yyMMddHHmmss");
                    url = url.Replace("http://", "https://");

                    // review is saved under PrefKey.Review as an int. int.Parse throws if the
                    // value is not a numeric string.
                    if (data["review"] != null)
                    {
                        var version = int.Parse(data["review"] as string);
                        PlayerPrefs.SetInt("PrefKey.Review", version);
                    }
                    
                    if(isSplashShow)
                    {
                        // A show_splash of 1 shows the page. Any other number calls Close and
                        // returns, so the caller continues without a panel.
                        var show = int.Parse(data["show_splash"] as string) == 1;
                        if(!show)
                        {
                            if (Close != null)
                            {
                                Close();
                            }
                            return;
                        }

                        // A close value of 1 goes in as ShowWeb's second argument. The non-splash
                        // branch always passes true there and false as the third argument.
                        var close = int.Parse(data["close"] as string) == 1;
                        WebViewPanel webViewPanel = Instantiate<WebViewPanel>(_instance.WebViewPanelPrefab);
                        webViewPanel.ShowWeb(url, close, true, true, Close);
                        // The splash view is sized with 485, 0 and 900 by 750 here, against 900 by
                        // 850 in the non-splash branch.
                        webViewPanel._webView.AutoWebViewInsets(MenuCanvas, 485, 0, new Vector2(900, 750));
                    }
                    else
                    {
                        WebViewPanel webViewPanel = Instantiate<WebViewPanel>(_instance.WebViewPanelPrefab);
                        webViewPanel.ShowWeb(url, true, false, true, Close);
                        webViewPanel._webView.AutoWebViewInsets(MenuCanvas, 485, 0, new Vector2(900, 850));
                    }
                }
                else
                {
                    // A reply that is not the notice's object is a failed request.
                    SystemManager.ShowNetWorkErrorDialog(string.Empty, Close);
                }
            },
            // エラー
            () =>
            {
                // The error, failure and last callbacks all dismiss the wait dialog and show the
                // network error dialog with Close, so the caller's continuation is passed on in
                // every branch.
                dialog.Dismiss();
                SystemManager.ShowNetWorkErrorDialog(string.Empty, Close);
            },
            // 失敗
            (fail) =>
            {
                dialog.Dismiss();
                SystemManager.ShowNetWorkErrorDialog(string.Empty, Close);
            },
            () =>
            {
                dialog.Dismiss();
                SystemManager.ShowNetWorkErrorDialog(string.Empty, Close);
            });
        }
        else if(Close!=null)
        {
            Close();
        }
    }

    /// <summary>
    /// スペシャルエフェクト
    /// </summary>
    /// <param name="style"></param>
    /// <param name="Finish"></param>
    /// <returns></returns>
    IEnumerator PlayAnimations(ShowIllust.Style style, Action Finish)
    {
        // Only BirthDay and Complete skip the event chat. Every other style is treated as a
        // customer event, and those neither raise the black panel nor wait on the flag below.
        bool isCustomerEvent = false;
        // バースデイとコンプリートのみ
        if (!(style == ShowIllust.Style.BirthDay ||
            style == ShowIllust.Style.Complete))
        {
            isCustomerEvent = true;
        }
        else
        {
            // The black panel is raised only for BirthDay and Complete. The final curtain callback
            // lowers it for every style.
            SetActiveBlack(true);
            // 演出をもう既に実行中だったらここで待つ
            if (GameLogic.Instance().IsCharacterChangeWait == true)
            {
                var dialog = DefaultDialog.Instantiate(DialogStyle.OK, Google2uStringLocalize.GetLocalize(Languages.rowIds.PleaseWait));
                dialog.btnYes.transform.parent.gameObject.SetActive(false);
                dialog.Show();

                // Polls once per frame until the running effect clears IsCharacterChangeWait at
                // the end of its curtain chain.
                while (GameLogic.Instance().IsCharacterChangeWait == true)
                {
                    yield return null;
                }
                dialog.Dismiss();
            }
        }

        // 実行中に待てるようにする
        GameLogic.Instance().IsCharacterChangeWait = true;

        
        // メニュー画面が開いている
        if (IsOpenMenus)
        {
            // AMoAdHeaderを閉じる
            IsActiveAMoAdHeader(false, false);

            // SPエフェクトを表示するカメラを表示する
            CameraSPEffect.enabled = true;
        }

        // カーテンを閉じる
        CurtainClose();
        // The curtain stays closed for one second before opening. These calls pass no callback, so
        // they overwrite any pending curtain callback with null.
        yield return new WaitForSeconds(1f);
        // カーテンを開く
        CurtainOpen();
        yield return new WaitForEndOfFrame();

        // For a customer event, the event chat must finish before the illustration plays. Its
        // Finish callback clears isCustomerEvent, which releases the wait loop below. If
        // ShowEventChat finds a ChatItems already open, it calls Finish at once.
        if (isCustomerEvent)
        {
            // 常連さんイベントのチャットをだす
            ShowEventChat(() =>
            {
                // The lambda captures the iterator's local variable. Clearing it here lets the
                // loop below exit on its next frame check.
                isCustomerEvent = false;

                // メニューを閉じる
                CloseMenus();
                // AMoAdNaturalを非表示にする
                IsActiveAMoAdNative(false);
            });
        }

        // Waits for the event chat to call Finish. Without a customer event, this loop is skipped.
        while (isCustomerEvent)
        {
            yield return new WaitForEndOfFrame();
        }

        // 特殊演出
        ShowIllustAnimation(style, () =>
        {
            // カーテンを閉じる
            CurtainClose(1f, () =>
            {
                // カーテンを再表示するまで1秒待つ
                SystemManager.CallWaitForSeconds(1f, () =>
                {
                    // カーテンを開く
                    CurtainOpen(1f, () =>
                    {
                        // The last step of the chain: it runs after the illustration, a one-second
                        // closed curtain and the reopening. It releases the black panel and the
                        // wait flag before calling Finish.
                        SetActiveBlack(false);
                        // 終わり
                        GameLogic.Instance().IsCharacterChangeWait = false;
                        // メニュー表示中だったら、カメラを隠す
                        if (IsOpenMenus)
                        {
                            CameraSPEffect.enabled = false;
                        }

                        if (Finish != null)
                        {
                            Finish();
                        }
                    });
                });
            });
        });
    }

    /// <summary>
    /// スペシャルエフェクトの表示
    /// </summary>
    /// <param name="specialEvent"></param>
    /// <param name="Provisional"></param>
    /// <param name="Finish"></param>
    public static void ShowSpecialEffect(SystemManager.SpecialEvent specialEvent, Action Provisional = null, Action Finish = null)
    {
        // The first switch does the bookkeeping. Target amounts only run Provisional. The three
        // story events start the effect coroutine, then jump to the unlock step that every
        // non-target event also gets.
        switch (specialEvent)
        {
            // 速攻書き換える
            case SystemManager.SpecialEvent.TargetAmount_100000000:
            case SystemManager.SpecialEvent.TargetAmount_300000000:
                if(Provisional != null)
                {
                    Provisional();
                }
                break;

            // メニュー消して、カーテン閉じて、新しい場面出して、演出して、カーテン閉じて、システム画面出して、カーテン開く
            case SystemManager.SpecialEvent.CabaJyou_Rui:
            case SystemManager.SpecialEvent.Complete:
            case SystemManager.SpecialEvent.Birthday:
                // 特殊イベント演出
                _instance.StartCoroutine(_instance.PlayAnimations((ShowIllust.Style)specialEvent, Finish));
                // C# doesn't allow one case section to fall into the next, so goto default shares
                // the unlock step with these events.
                goto default;

            default:
                // スペシャルイベントの消化フラグを立てる
                SystemManager.SaveData.UnlockIllust((int)specialEvent, IllustState.New);
                SystemManager.SaveData.LineData.SetItem("Event", (int)specialEvent);
                GameLogic.Instance().UpdateLineBadge();
                break;
        }

        // The second switch plays the target-amount illustration after Provisional has already
        // run. The story events get theirs from PlayAnimations instead.
        switch (specialEvent)
        {
            case SystemManager.SpecialEvent.TargetAmount_100000000:
            case SystemManager.SpecialEvent.TargetAmount_300000000:
                // 100000000 maps to TargetAmount_1 and 300000000 maps to TargetAmount_2.
                var showIllustStyle = specialEvent == SystemManager.SpecialEvent.TargetAmount_100000000 ? ShowIllust.Style.TargetAmount_1 : ShowIllust.Style.TargetAmount_2;
                ShowIllustAnimation(showIllustStyle, () =>
                {
                    if (Finish != null)
                    {
                        Finish();
                    }
                });
                break;
        }
    }

    /// <summary>
    /// フッターを有効・無効をきりかえる
    /// </summary>
    /// <param name="isActive"></param>
    public static void SetActiveFooter(bool isActive)
    {
        // mFooter is optional, and without it this call does nothing.
        if (_instance.mFooter != null)
        {
            _instance.mFooter.gameObject.SetActive(isActive);
        }
    }



    /// <summary>
    /// 特殊演出のイラストを表示する
    /// </summary>
    /// <param name="style">表示する演出</param>
    /// <param name="completed">アニメーション終了後に呼ばれるデリゲート</param>    
    public static void ShowIllustAnimation(ShowIllust.Style style,System.Action completed)
    {
        // Each call instantiates a new ShowIllust and hands it the default canvas transform and
        // the completion callback.
        var showIllust = Instantiate<ShowIllust>(_instance.ShowIllustPrefab);
        showIllust.Show(style, _instance.defaultCanvas.transform, completed);
    }


    /// <summary>
    /// チュートリアルのメッセージを表示する
    /// </summary>
    /// <param name="Finish">終了時に呼ばれる</param>
    public static void ShowTutorial(Action Finish = null)
    {
        // The spotlight camera is turned on with the boy canvas. When the message finishes, the
        // camera is turned off only if no spotlight highlights remain, because SpotlightUI uses
        // the same camera.
        _instance.cameraSpotlight.gameObject.SetActive(true);
        _instance.boyCanvas.gameObject.SetActive(true);
        _instance.messageBox.Show(TutorialManager.GetStartTutorialsRow(), () =>
        {
            if (spotLightObjects.Count == 0)
            {
                _instance.cameraSpotlight.gameObject.SetActive(false);
            }

            if (Finish != null)
            {
                Finish();
            }
        }, 
        () =>
        {
            // 会話時
            _instance.boyAnimation.state.SetAnimation(0, "talk", true);
        },
        () =>
        {
            // 会話終了時
            _instance.boyAnimation.state.SetAnimation(0, "wait", true);
        });
    }

    /// <summary>
    /// 画面を隠す黒い画面有効・無効を切り替える
    /// </summary>
    /// <param name="isActive"></param>
    public static void SetActiveBlack(bool isActive)
    {
        // The black panel is shared by PlayAnimations and BlackFadeIn, so a later false from
        // either one hides it for both.
        _instance.blackPanel.SetActive(isActive);
    }

    /// <summary>
    /// 坊やと会話を非表示にする。
    /// </summary>
    public static void CloseTutorial()
    {
        // Only the boy canvas is hidden; the spotlight camera keeps its current state.
        _instance.boyCanvas.gameObject.SetActive(false);
    }

    /// <summary>
    /// 坊やが会話する
    /// </summary>
    /// <param name="message"></param>
    public static void MessageText(string message,Action Finish,bool isBoy = true)
    {
        // With isBoy false, the boy animation object is hidden and the talk and wait switches are
        // skipped. The flag is also passed on to MessageBox.Show.
        _instance.cameraSpotlight.gameObject.SetActive(true);
        _instance.boyCanvas.gameObject.SetActive(true);
        _instance.boyAnimation.gameObject.SetActive(isBoy);
        _instance.messageBox.Show(message, () =>
        {
            if (spotLightObjects.Count == 0)
            {
                _instance.cameraSpotlight.gameObject.SetActive(false);
            }

            if (Finish != null)
            {
                Finish();
            }
        }, 
        () =>
        {
            if (isBoy)
            {
                // 会話時
                _instance.boyAnimation.state.SetAnimation(0, "talk", true);
            }
        },
        () =>
        {
            if (isBoy)
            {
                // 会話終了時
                _instance.boyAnimation.state.SetAnimation(0, "wait", true);
            }
        }, isBoy);
    }

    /// <summary>
    /// ClearTrack drops whatever ran on track 0 before "in" starts. With a nonzero timeScale,
    /// Finish becomes the single pending curtain callback and replaces any earlier one. With 0 the
    /// animation doesn't advance, so Finish is called immediately.
    /// </summary>
    public static void CurtainClose(float timeScale = 1f, Action Finish = null)
    {
        _instance.animeCurtain.state.ClearTrack(0);
        _instance.animeCurtain.state.TimeScale = timeScale;
        _instance.animeCurtain.state.SetAnimation(0, "in", false);
        if (timeScale != 0)
        {
            _instance.curtainFinishDelegate = Finish;
        }
        else if(Finish != null)
        {
            Finish();
        }
    }

    /// <summary>
    /// Mirrors CurtainClose with the "out" animation, including the immediate call of Finish when
    /// timeScale is 0.
    /// </summary>
    public static void CurtainOpen(float timeScale = 1f, Action Finish = null)
    {
        _instance.animeCurtain.state.ClearTrack(0);
        _instance.animeCurtain.state.TimeScale = timeScale;
        _instance.animeCurtain.state.SetAnimation(0, "out", false);
        if (timeScale != 0)
        {
            _instance.curtainFinishDelegate = Finish;
        }
        else if (Finish != null)
        {
            Finish();
        }
    }

    /// <summary>
    /// 文字を拡大表示してから完了処理を呼ぶ
    /// </summary>
    /// <param name="Completion"></param>
    public static void ChangeCall(Action Completion)
    {
        // Completion is kept in a static field because iTween's oncomplete reaches ChangeStart by
        // method name. A second call before the first tween ends replaces the pending completion.
        ChangeCompletion = Completion;
        _instance.txtChange.gameObject.SetActive(true);
        // The text starts at 1% scale and grows to full size over 2 seconds with an easeOutCirc
        // curve.
        _instance.txtChange.rectTransform.localScale = Vector3.one * 0.01f;
        _instance.txtChange.color = Color.white;
        _instance.txtChange.GetComponent<uGUIRichOutline>().effectColor = Color.black;

        iTween.ScaleTo(_instance.txtChange.gameObject, iTween.Hash(
            "scale", Vector3.one,
            "islocal", true,
            "time", 2f,
            "easetype", iTween.EaseType.easeOutCirc,
            "oncomplete", "ChangeStart",
            "oncompletetarget", _instance.gameObject));
    }

    static Action ChangeCompletion;

    /// <summary>
    /// Reached through iTween's oncomplete message on this object. It hides the enlarged text and
    /// then runs the stored completion.
    /// </summary>
    private void ChangeStart()
    {
        _instance.txtChange.gameObject.SetActive(false);
        if (ChangeCompletion != null)
        {
            ChangeCompletion();
        }
    }

    /// <summary>
    /// カーテンアニメーションが終了した時に呼ばれる
    /// </summary>
    /// <param name="state"></param>
    /// <param name="trackIndex"></param>
    /// <param name="loopCount"></param>
    void OnCompleteCurtainAnimation(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        // The callback is cleared only after it returns. A new curtain callback must therefore be
        // stored after this handler finishes, as the PlayAnimations chain does by waiting a second
        // before reopening.
        if (_instance.curtainFinishDelegate != null)
        {
            _instance.curtainFinishDelegate();
            _instance.curtainFinishDelegate = null;
        }
    }

    /// <summary>
    /// メニューを開くときの共通処理
    /// </summary>
    /// <param name="showHeaderAD"></param>
    /// <param name="showInterAD"></param>
    private static void _OpenMenu(bool showHeaderAD = true, bool showInterAD = true)
    {
        // AMoAdHeaderを表示する
        IsActiveAMoAdHeader(showHeaderAD);
        // AMoAdNaturalを非表示にする
        IsActiveAMoAdNative(false);
        // フッターを非表示にする
        SetActiveFooter(false);
        // メニュー表示中である
        IsOpenMenus = true;

        // SPエフェクトを表示するカメラを隠す
        _instance.cameraSPEffect.enabled = false;

        // チュートリアル中は絶対表示しない
        if (TutorialManager.IsFinished() && showInterAD)
        {
            // DiaItems and the login bonus pass false, so they never trigger the interstitial.
            SystemManager.AdfurikunShowInterstitialAd();
        }
    }

    /// <summary>
    /// メニューを閉じるときの共通処理
    /// </summary>
    private static void _CloseMenus()
    {
        // メニュー非表示中である
        IsOpenMenus = false;
        // AMoAdNaturalを表示する
        IsActiveAMoAdNative(true);
        // フッターを表示する
        SetActiveFooter(true);

        // SPエフェクトを表示するカメラを表示する
        _instance.cameraSPEffect.enabled = true;
    }

    /// <summary>
    /// メニューを終了する
    /// </summary>
    public static void CloseMenus()
    {

        // Each menu type is found by scene search and closed if present. Several panels can close
        // in one call, and _CloseMenus then runs once for each.
        if (FindObjectOfType<ProductMenuItems>() != null)
        {
            _CloseMenus();
            DestroyObject(FindObjectOfType<ProductMenuItems>().gameObject);
        }

        if (FindObjectOfType<CustomerItems>() != null)
        {
            _CloseMenus();
            DestroyObject(FindObjectOfType<CustomerItems>().gameObject);
        }

        if (FindObjectOfType<ShoppingItems>() != null)
        {
            // ShoppingItems stays open while SystemManager.IsLevelUP is true.
            if (!SystemManager.IsLevelUP)
            {
                _CloseMenus();
                DestroyObject(FindObjectOfType<ShoppingItems>().gameObject);

            }
        }

        if (FindObjectOfType<ShopItems>() != null)
        {
            _CloseMenus();
            DestroyObject(FindObjectOfType<ShopItems>().gameObject);
        }

        if (FindObjectOfType<DiaItems>() != null)
        {
            _CloseMenus();
            DestroyObject(FindObjectOfType<DiaItems>().gameObject);
        }

        if (FindObjectOfType<Settings>() != null)
        {
            _CloseMenus();
            DestroyObject(FindObjectOfType<Settings>().gameObject);
        }

        if (FindObjectOfType<LoginBonusPanel>() != null)
        {
            _CloseMenus();
            DestroyObject(FindObjectOfType<LoginBonusPanel>().gameObject);
        }

        // When ChatItems is open, an open IllustsAlbum is closed first and the chat stays open. A
        // later call closes the chat, restores the menu state and may offer the review dialog.
        if (FindObjectOfType<ChatItems>() != null)
        {
            if (FindObjectOfType<IllustsAlbum>() != null)
            {
                DestroyObject(FindObjectOfType<IllustsAlbum>().gameObject);
            }
            else
            {
                _CloseMenus();
                DestroyObject(FindObjectOfType<ChatItems>().gameObject);
                if (SystemManager.SaveData.CanAppReviewLevel())
                {
                    ShowAppReviewDialog();
                }
            }
        }

        // The header banner is hidden at the end, whatever was closed.
        IsActiveAMoAdHeader(false, false);
    }

    #region メニュ２
    /// <summary>
    /// アイテムリストを開く
    /// </summary>
    public static void ShowProductMenu()
    {
        // Each Show method opens its panel only when none of that type exists, so repeated calls
        // don't stack duplicates. The _OpenMenu arguments choose the header banner and the
        // interstitial.
        if (FindObjectOfType<ProductMenuItems>() == null)
        {
            _OpenMenu(true, true);
            var productMenu = (Instantiate<ProductMenuItems>(_instance.ProductMenuItemsPrefab)).GetComponent<ProductMenuItems>();
            productMenu.Show();
        }
    }

    /// <summary>
    /// たまごり紹介を開く
    /// </summary>
    public static void ShowCustomer()
    {
        if (FindObjectOfType<CustomerItems>() == null)
        {
            _OpenMenu(true, true);
            var customer = (Instantiate<CustomerItems>(_instance.CustomerItemsPrefab)).GetComponent<CustomerItems>();
            customer.Show();
        }
    }

    /// <summary>
    /// チャットを開く
    /// </summary>
    public static void ShowChat()
    {
        if (FindObjectOfType<ChatItems>() == null)
        {
            _OpenMenu(false, true);
            ChatItems chat = (Instantiate<ChatItems>(_instance.ChatItemsPrefab)).GetComponent<ChatItems>();
            chat.Show();
        }
    }

    /// <summary>
    /// 常連さん登場チャットを開く
    /// </summary>
    public static void ShowEventChat(Action Finish)
    {
        // If any ChatItems already exists, no event chat opens and Finish is called at once.
        // Otherwise Finish is stored on the new chat, which decides when to call it.
        if (FindObjectOfType<ChatItems>() == null)
        {
            _OpenMenu(false, true);
            ChatItems chat = Instantiate<ChatItems>(_instance.EventChatItemsPrefab);
            chat.Show();
            chat.Finish = Finish;
        }
        else
        {
            Finish();
        }
    }

    /// <summary>
    /// 図鑑をひらく
    /// </summary>
    /// <param name="row"></param>
    public static void ShowAlbum(IllustsRow row = null)
    {
        // When a row is given, the album opens on that illustration. Either way, _OpenMenu hides
        // the header banner and the footer.
        if (FindObjectOfType<IllustsAlbum>() == null)
        {
            _OpenMenu(false, true);
            if (row != null)
            {
                var album = (Instantiate<IllustsAlbum>(_instance.IllustsAlbumPrefab)).GetComponent<IllustsAlbum>();
                album.ShowWithIllust(row);
            }
            else
            {
                var album = (Instantiate<IllustsAlbum>(_instance.IllustsAlbumPrefab)).GetComponent<IllustsAlbum>();
                album.Show();
            }
        }
    }

    /// <summary>
    /// ダイヤの入手方法の画面を開く
    /// </summary>
    public static void ShowDiaItems()
    {
        if (FindObjectOfType<DiaItems>() == null)
        {
            _OpenMenu(true, false);
            var diaItems = (Instantiate<DiaItems>(_instance.DiaItemsPrefab)).GetComponent<DiaItems>();
            diaItems.Show();
        }
    }

    /// <summary>
    /// アイテム一覧を開く
    /// </summary>
    public static void ShowItems()
    {
        if (FindObjectOfType<ShoppingItems>() == null)
        {
            _OpenMenu(false, true);
            var shopping = (Instantiate<ShoppingItems>(_instance.ShoppingItemsPrefab)).GetComponent<ShoppingItems>();
            shopping.Show();
        }
    }

    /// <summary>
    /// 設定を開く
    /// </summary>
    public static void ShowSettings()
    {
        if (FindObjectOfType<Settings>() == null)
        {
            _OpenMenu(true, true);
            var settings = (Instantiate<Settings>(_instance.SettingsPrefab)).GetComponent<Settings>();
            settings.Show();
        }
    }

    /// <summary>
    /// ショップを開く
    /// </summary>
    public static void ShowShop()
    {
        if (FindObjectOfType<ShopItems>() == null)
        {
            _OpenMenu(true, true);
            var shop = (Instantiate<ShopItems>(_instance.ShopItemsPrefab)).GetComponent<ShopItems>();
            shop.Show();
        }
    }
    #endregion

    /// <summary>
    /// ログインボーナスの表示
    /// </summary>
    public static void ShowLoginBonus(Action onCompletion)
    {
        // Neither the banner nor the interstitial is shown. If a bonus panel already exists,
        // nothing happens and onCompletion is not called.
        if (FindObjectOfType<LoginBonusPanel>() == null)
        {
            _OpenMenu(false, false);
            var bonusPanel = (Instantiate<LoginBonusPanel>(_instance.LoginBonusPanelPref)).GetComponent<LoginBonusPanel>();
            bonusPanel.Show(onCompletion);
        }
    }


    #region AmoAdHeader,AmoAdNative
    /// <summary>
    /// AMoアドのヘッダーの表示切替
    /// </summary>
    /// <param name="isActive">trueで表示</param>
    public static void IsActiveAMoAdHeader(bool isActive, bool isBackground = false)
    {
        // 遊び方を最後まで済ませていないときはバナーを表示させたくない
        if (TutorialManager.IsFinished() && isActive)
        {
            // With isBackground true, the banner is shown only while one of the listed menu panels
            // is open; if none is open, nothing is shown or hidden. Banner slot 1 is hidden
            // whenever isActive is false or the tutorial isn't finished.
            if (isBackground)
            {
                // AMoAdHeaderどのゲーム内のボタンが押されていたら
                if (FindObjectOfType<ProductMenuItems>() != null
                || FindObjectOfType<CustomerItems>() != null
                || FindObjectOfType<Settings>() != null
                || FindObjectOfType<DiaItems>() != null
                || FindObjectOfType<ShopItems>() != null
                )
                {
                    SystemManager.ADF.showBannerAd(1);
                }
            }
            else
            {
                SystemManager.ADF.showBannerAd(1);
            }
        }
        else
        {
            SystemManager.ADF.hideBannerAd(1);
        }
    }

    /// <summary>
    /// AMoアドのnativeの表示切り替え
    /// </summary>
    /// <param name="isActive">trueで表示</param>
    public static void IsActiveAMoAdNative(bool isActive)
    {
    }
    #endregion

    /// <summary>
    /// 指定された時間でフェードインする。表示中は画面遷移できなくなる。
    /// </summary>
    /// <param name="time"></param>
    /// <param name="Finish"></param>
    public static void BlackFadeIn(float time, Action Finish = null)
    {
        // The panel is set to opaque black and tweened to clear over the given time. Its earlier
        // color is restored 0.1 s after the tween's length, so time 0.5 runs the callback at 0.6
        // s, just after the panel is hidden.
        SetActiveBlack(true);

        var normal = _instance.blackPanel.GetComponent<Graphic>().color;
        _instance.blackPanel.GetComponent<Graphic>().color = Color.black;

        iTween.ColorTo(_instance.blackPanel, iTween.Hash(
            "color", Color.clear,
            "time", time));

        SystemManager.CallWaitForSeconds(time + 0.1f, () =>
        {
            _instance.blackPanel.GetComponent<Graphic>().color = normal;
            SetActiveBlack(false);

            if (Finish != null)
            {
                Finish();
            }
        });
    }

    /// <summary>
    /// スポットライトを表示する
    /// </summary>
    /// <param name="lightingObject">光らせるオブジェクト</param>
    /// <param name="text"></param>
    /// <param name="isTop"></param>
    /// <param name="isCopy"></param>
    public static void SpotlightUI(GameObject lightingObject, string text = "", bool isTop = true, bool isCopy = true)
    {
        // The highlight is reparented into spotlightCanvas and moved to the Spotlight layer. Each
        // one stays in spotLightObjects until ResetSpotlightUI removes it.
        _instance.cameraSpotlight.gameObject.SetActive(true);
        _instance.spotlightCanvas.gameObject.SetActive(true);

        GameObject light;
        // コピーしないとずっと表示を光らせることになる
        if (isCopy)
        {
            light = GameObject.Instantiate(lightingObject);
        }
        else
        {
            light = lightingObject;
        }

        // The highlight takes the source's size and a centred pivot. It gets the source's world
        // position with z zeroed, so it sits where the source sits.
        light.GetComponent<RectTransform>().SetParent(_instance.spotlightCanvas);
        light.GetComponent<RectTransform>().localScale = Vector3.one;
        light.GetComponent<RectTransform>().pivot = Vector2.one * 0.5f;
        light.GetComponent<RectTransform>().sizeDelta = lightingObject.GetComponent<RectTransform>().sizeDelta;
        var position = lightingObject.transform.position;
        position.z = 0;
        light.transform.position = position;
        ExtendObject.ChangeLayer(light, "Spotlight");
        // With isCopy false, the original object itself is reparented and recorded, and
        // ResetSpotlightUI later destroys it.
        spotLightObjects.Add(light);

        // An empty text adds no label. When isTop is set, the label goes above the highlight with
        // a down arrow; otherwise it goes below with an up arrow. It is offset by half of each
        // rect's height, so a 100-high highlight and a 60-high label give y = 80 or -80.
        if (text != string.Empty)
        {
            Text spotlightText = Instantiate<Text>(_instance.SpotlightUITEXTPrefab);
            spotlightText.text = isTop ? text + "\n▼" : "▲\n" + text;
            spotlightText.GetComponent<RectTransform>().SetParent(light.transform);
            spotlightText.GetComponent<RectTransform>().localScale = Vector3.one;
            spotlightText.GetComponent<RectTransform>().localPosition = Vector3.zero;
            spotlightText.name = "SpotlightUI_TEXT";
            var pos = spotlightText.GetComponent<RectTransform>().localPosition;
            if (isTop)
            {
                pos.y += light.GetComponent<RectTransform>().rect.height / 2;
                pos.y += spotlightText.GetComponent<RectTransform>().rect.height / 2;
            }
            else
            {
                pos.y -= light.GetComponent<RectTransform>().rect.height / 2;
                pos.y -= spotlightText.GetComponent<RectTransform>().rect.height / 2;
            }
            spotlightText.GetComponent<RectTransform>().localPosition = pos;

            // MoveFrom with pingPong makes the label bob between pos.y and a point 50 units
            // further from the highlight.
            iTween.MoveFrom(spotlightText.gameObject, iTween.Hash(
                    "time", 1f,
                    "loopType", iTween.LoopType.pingPong,
                    "y", pos.y + (isTop ? 50 : -50),
                    "islocal", true
                ));
        }
    }

    /// <summary>
    /// スポットライトのUIを戻す
    /// </summary>
    /// <param name="lightingObject">NULLの場合は現在光る表示すべて戻す</param>
    public static void ResetSpotlightUI(GameObject lightingObject = null)
    {
        // A given object is removed from the list and destroyed. Once the list is empty, the
        // canvas is hidden, and the camera is hidden too unless the boy canvas is still showing.
        if (lightingObject != null)
        {
            spotLightObjects.Remove(lightingObject);
            GameObject.DestroyObject(lightingObject);

            if (spotLightObjects.Count == 0)
            {
                //　坊やのヘルプを表示しているのなら、消してはいけない。
                if (!_instance.boyCanvas.gameObject.activeSelf)
                {
                    _instance.cameraSpotlight.gameObject.SetActive(false);
                }

                _instance.spotlightCanvas.gameObject.SetActive(false);
            }
        }
        else
        {
            // Iterates over a copy because each recursive call removes an entry from
            // spotLightObjects.
            new List<GameObject>(spotLightObjects).ForEach(obj =>
                {
                    ResetSpotlightUI(obj);
                });
        }
    }

    /// <summary>
    /// Static, so it lives as long as the persistent instance. Both message callbacks check its
    /// count before hiding the spotlight camera.
    /// </summary>
    private static List<GameObject> spotLightObjects = new List<GameObject>();

    /// <summary>
    /// レビューの確認ダイアログの表示
    /// </summary>
    public static void ShowAppReviewDialog()
    {
        // Yes leads to a reward prompt. Its Yes opens the platform's review URL, adds one Dia,
        // refreshes the header and sets PrefKey.Reviewed. No offers a mail about improvements
        // instead. This method doesn't read PrefKey.Reviewed itself.
        var dialog = DefaultDialog.Instantiate(DialogStyle.YesNo, Google2uStringLocalize.GetLocalize(Languages.rowIds.ReviewQuestion));
        dialog.SetButtonYes(Google2uStringLocalize.GetLocalize(Languages.rowIds.Yes), () =>
        {
            var rewardDialog = DefaultDialog.Instantiate(DialogStyle.YesNo, Google2uStringLocalize.GetLocalize(Languages.rowIds.ReviewReward));
            rewardDialog.SetButtonYes(Google2uStringLocalize.GetLocalize(Languages.rowIds.Yes), () =>
            {
                Application.OpenURL(PlayerSettingsValue.URL_APP_REVIEW[Platform.OS]);
                DefaultDialog.Instantiate(DialogStyle.OK, Google2uStringLocalize.GetLocalize(Languages.rowIds.ReviewThanks)).Show();
                // ダイヤを増やす
                SystemManager.SaveData.Dia += 1;
                GameLogic.Instance().header.UpdateState();
                // フラグを貯める
                PlayerPrefs.SetInt("PrefKey.Reviewed", 1);
            });
            rewardDialog.Show();
        });
        dialog.SetButtonNo(Google2uStringLocalize.GetLocalize(Languages.rowIds.No), () =>
        {
            var improveDialog = DefaultDialog.Instantiate(DialogStyle.YesNo, Google2uStringLocalize.GetLocalize(Languages.rowIds.AppImprove));
            improveDialog.SetButtonYes(Google2uStringLocalize.GetLocalize(Languages.rowIds.Yes), () =>
            {
                SystemManager.SendMail();
            });
            improveDialog.Show();
        });
        dialog.Show();

    }
}
