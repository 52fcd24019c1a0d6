/*
 * Shows a seven-day login bonus panel and queues that day's reward. Show attaches the panel to the
 * default canvas and fills every row from the saved current login day. It then slides the content
 * area in from y 2000 to y 100 and plays the current row's get animation. When that animation
 * ends, the two event days with an active event play a special effect and a stamp. Every other day
 * re-enables the close button after one second, and the stamp path ends the same way. Show only
 * stores the day's grant in PopupLoginRewards.Save; closing slides the panel out, then
 * OnCompleteCloseAnimation runs that grant and the completion callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using Google2u;
using AssetBundles;
using Utilities;

/// <summary>
/// ログインボーナスのパネル
/// </summary>
public class LoginBonusPanel : MonoBehaviour
{
    /// <summary> ポップアップエリア </summary>
    [SerializeField]
    protected RectTransform contentsArea = null;

    /// <summary> 閉じるボタン </summary>
    [SerializeField]
    protected Button btnClose = null;

    /// <summary> ボーナスID3テキストエリア </summary>
    [SerializeField]
    protected RectTransform contentsFirstBonusArea3 = null;

    /// <summary> ボーナスID3テキスト </summary>
    [SerializeField]
    protected Text txtFirstBonus3 = null;

    /// <summary> ボーナスID3テキストゲットマーク </summary>
    [SerializeField]
    protected Text txtFirstBonusGet3 = null;

    /// <summary> ボーナスID7テキストエリア </summary>
    [SerializeField]
    protected RectTransform contentsFirstBonusArea7 = null;

    /// <summary> ボーナスID7テキスト </summary>
    [SerializeField]
    protected Text txtFirstBonus7 = null;

    /// <summary> ボーナスID7テキストゲットマーク </summary>
    [SerializeField]
    protected Text txtFirstBonusGet7 = null;

    /// <summary> リストアイテム </summary>
    [SerializeField]
    List<LoginBonusRow> listBonusRows = new List<LoginBonusRow>(7);

    /// <summary> ログインボーナスの種類 </summary>
    List<LoginBonusData.Type> loginBonusTypes = new List<LoginBonusData.Type>()
    {
        LoginBonusData.Type.EventTicket,
        LoginBonusData.Type.EventTicket,
        LoginBonusData.Type.EventTicket,
        LoginBonusData.Type.Diamond,
        LoginBonusData.Type.EventTicket,
        LoginBonusData.Type.EventTicket,
        LoginBonusData.Type.Diamond,
    };

    /// <summary> 終了時のアクション </summary>
    System.Action OnCompletion = null;

    /// <summary>
    /// 表示
    /// </summary>
    public void Show(System.Action onCompletion)
    {
        // Kept until OnCompleteCloseAnimation, which calls it only after the slide-out has
        // finished.
        OnCompletion = onCompletion;

        //親を設定する
        this.GetComponent<RectTransform>().SetParent(DefaultUI.DefaultCanvas.transform);
        //スケール初期化
        transform.localScale = Vector3.one;
        //ポジション初期化
        transform.localPosition = Vector3.zero;
        //サイズ初期化
        this.GetComponent<RectTransform>().sizeDelta = Vector2.zero;

        //表示エリア初期化
        contentsArea.localPosition = new Vector2(0, 2000);

        //ボーナスID:3ページ
        var isFirstBonus3 = SystemManager.SpecialEventCheck(SystemManager.SpecialEvent.Driving) != SystemManager.SpecialEvent.Noting;
        // The flag is reused inside the get-animation callback, so the event stamp can only play
        // while the event check passed here.
        if (isFirstBonus3)
        {
            // Built from the first-time label, the Days format filled with DrivingLoginDays, a
            // tab, and the bonus card label with "×1".
            txtFirstBonus3.text = Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.FirstTime) + string.Format(Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Days), SpecialEventData.DrivingLoginDays) + "\t" +
                Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.BonusCard) + "×1";
        }
        //初回以外は非表示
        else
        {
            // Hiding the whole area removes the label and its get mark together.
            contentsFirstBonusArea3.gameObject.SetActive(false);
        }

        //ボーナスID:7ページ
        var isFirstBonus7 = SystemManager.SpecialEventCheck(SystemManager.SpecialEvent.Illumination) != SystemManager.SpecialEvent.Noting;
        if (isFirstBonus7)
        {
            // Same layout as the day-3 text, but filled with IlluminationLoginDays.
            txtFirstBonus7.text = Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.FirstTime) + string.Format(Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Days), SpecialEventData.IlluminationLoginDays) + "\t" +
                Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.BonusCard) + "×1";
        }
        //初回以外は非表示
        else
        {
            contentsFirstBonusArea7.gameObject.SetActive(false);
        }
        
        //表示エリアのアニメーション
        iTween.MoveTo(contentsArea.gameObject, iTween.Hash("y", 100, "islocal", true, "time", 1, "easeType", iTween.EaseType.easeOutCubic));

        //ログイン位置取得
        listBonusRows.ForEach((row) => 
        {
            // The day comes from the row's position in the list, so row 0 is day 1. IndexOf
            // returns the first match, so a row listed twice would always get the first slot's
            // day. With CurrentLoginDay 3: days 1 and 2 get isGet, day 3 gets isCurrent, and days
            // 4 to 7 get neither.
            var index = listBonusRows.IndexOf(row);
            var day = index + 1;
            // Assigning Data runs LoginBonusRow's setter, which refreshes the row's label, icon
            // and get mark at once. loginBonusTypes holds seven entries, so this indexing holds
            // for up to seven rows.
            listBonusRows[index].Data = new LoginBonusData()
            {
                day = day,
                isGet = SystemManager.SaveData.LoginData.CurrentLoginDay > day,
                isCurrent = SystemManager.SaveData.LoginData.CurrentLoginDay == day,
                type = loginBonusTypes[index],
            };
        });

        //該当ログイン日
        var currentRow = listBonusRows.Find((row) =>
        {
            // Matches the row whose day equals CurrentLoginDay, so that value must lie between 1
            // and the row count for a row to be found.
            return row.Data.isCurrent;
        });

        //該当ログイン時のアニメーション
        currentRow.PlayGetAnimation(() => 
        {
            //ボーナスID:3、3日目
            if (currentRow.Data.day == SpecialEventData.DrivingLoginDays && isFirstBonus3)
            {
                // Both conditions are needed: the day must match the event's login day and the
                // event check must have passed when Show began.
                var specialEventData = SpecialEventData.GetSpecialEventData(SystemManager.SpecialEvent.Driving);
                DefaultUI.ShowSpecialEffect(specialEventData.SpecialEvent, null, null);
                // The stamp's completion calls CloseStandBy, so the close button waits until the
                // stamp has landed.
                IllustGetAnimation(txtFirstBonusGet3);
            }
            //ボーナスID:7、7日目
            else if (currentRow.Data.day == SpecialEventData.IlluminationLoginDays && isFirstBonus7)
            {
                var specialEventData = SpecialEventData.GetSpecialEventData(SystemManager.SpecialEvent.Illumination);
                DefaultUI.ShowSpecialEffect(specialEventData.SpecialEvent, null, null);
                IllustGetAnimation(txtFirstBonusGet7);
            }
            else
            {
                //WEBVIEWでのバグの回避、1秒後にボタンを有効にする。
                SystemManager.CallWaitForSeconds(1f, CloseStandBy);
            }
        });

        // The login day maps to the same zero-based index used for the rows. For example, day 4
        // reads loginBonusTypes[3], which is Diamond.
        switch (loginBonusTypes[SystemManager.SaveData.LoginData.CurrentLoginDay - 1])
        {
            case LoginBonusData.Type.Diamond:
                // Only the grant action is stored here; OnCompleteCloseAnimation runs it when the
                // panel has closed.
                PopupLoginRewards.Save = delegate {
                    SystemManager.SaveData.AddDia (1);
                };
                break;
            case LoginBonusData.Type.EventTicket:
                // As with the diamond, only the increment is stored; it runs when the panel has
                // closed.
                PopupLoginRewards.Save = delegate {
                    SystemManager.SaveData.EventTicket++;
                };
                break;
            // No type outside these two appears in loginBonusTypes. A value here would leave Save
            // holding whatever was assigned before.
            default:
                break;
        }
    }

    /// <summary>
    /// 閉じるボタン
    /// </summary> 
    public void OnClickClose()
    {
        //一回クリックしたら反応しない
        btnClose.enabled = false;
        // Disabling the button and clearing its click event together keep a second tap from
        // starting the close animation again.
        btnClose.onClick = null;

        //終了アニメーション
        CloseAnimation();

        // The sound plays right away, while the slide-out started just above continues for one
        // second.
        SoundManager.PlaySE("system_ok");
    }

    /// <summary>
    /// ボタン待機モード
    /// </summary>
    void CloseStandBy()
    {
        // Reached both from SystemManager.CallWaitForSeconds and by name from iTween's oncomplete
        // message, so renaming it breaks the stamp path.
        btnClose.enabled = true;
    }

    /// <summary>
    /// ゲットイラストのアニメーション
    /// </summary>
    void IllustGetAnimation(Text txtTarget)
    {
        // The get mark is activated here because the panel only shows it on the event day that was
        // just reached.
        txtTarget.gameObject.SetActive(true);
        // Starts at three times full size so the bounce below shrinks it back to 1.
        txtTarget.transform.localScale = Vector3.one * 3;

        // The tween runs on the text object, while CloseStandBy lives on this panel.
        // oncompletetarget routes the callback here.
        iTween.ScaleTo(txtTarget.gameObject, iTween.Hash("scale", Vector3.one, "islocal", true, "time", 1, "wait", 1, "oncomplete", "CloseStandBy", "oncompletetarget", gameObject, "easeType", iTween.EaseType.easeOutBounce));
    }

    /// <summary>
    /// 閉じるボタン
    /// </summary> 
    void CloseAnimation()
    {
        // Returns the area to the off-screen y 2000 used in Show. The method named as a string
        // runs when the one-second move ends.
        iTween.MoveTo(contentsArea.gameObject, iTween.Hash("y", 2000, "islocal", true, "time", 1, "oncomplete", "OnCompleteCloseAnimation", "oncompletetarget", gameObject, "easeType", iTween.EaseType.easeOutCubic));
    }

    /// <summary>
    /// 閉じるアニメーション終了
    /// </summary> 
    void OnCompleteCloseAnimation()
    {
        // The stored grant is applied only after the panel has moved off screen, and before the
        // completion callback runs.
        PopupLoginRewards.Save?.Invoke();
        //終了アクションが入っていたら終了アクションを呼び出す
        if (OnCompletion != null)
        {
            OnCompletion();
        }
    }
}
