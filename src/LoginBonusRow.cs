/*
 * Draws one day in the login bonus list and plays its get-mark animation. Assigning Data sets the
 * day label, shows either the ticket or the diamond icon with its label, and shows the get mark
 * for days already claimed. PlayGetAnimation acts only on the current-day row. It stores the
 * callback and scales the get mark in, and iTween calls OnStartAnimation and OnCompleteAnimation
 * by name. OnCompleteAnimation then runs the stored callback.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Google2u;

/// <summary>
/// ログインボーナスのパネルリストの項目
/// </summary>
public class LoginBonusRow : MonoBehaviour
{
    /// <summary> ボーナスの日数 </summary>
    [SerializeField]
    Text txtDay = null;

    /// <summary> チケットアイコン </summary>
    [SerializeField]
    Image imgEventTicket = null;

    /// <summary> ダイヤアイコン </summary>
    [SerializeField]
    Image imgDiamond = null;

    /// <summary> ボーナスの内容 </summary>
    [SerializeField]
    Text txtBonusType = null;

    /// <summary> ゲットの文字 </summary>
    [SerializeField]
    Text txtGet = null;

    /// <summary> データ </summary>
    LoginBonusData data = null;

    /// <summary> 終了時のアクション </summary>
    Action OnComplete = null;

    /// <summary>
    /// データ
    /// </summary>
    public LoginBonusData Data
    {
        set
        {
            data = value;
            // Fills the localized Days format with the day number, for example 3 for the third
            // row.
            txtDay.text = string.Format(Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Days), data.day);
            switch (data.type)
            {
                case LoginBonusData.Type.EventTicket:
                    imgEventTicket.gameObject.SetActive(true);
                    imgDiamond.gameObject.SetActive(false);
                    txtBonusType.text = Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.EventTicket) + "\n×1";
                    break;
                case LoginBonusData.Type.Diamond:
                    imgEventTicket.gameObject.SetActive(false);
                    imgDiamond.gameObject.SetActive(true);
                    txtBonusType.text = Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Diamond) + "\n×1";
                    break;
                // Hides both icons but leaves txtBonusType with whatever text it already had.
                default:
                    imgEventTicket.gameObject.SetActive(false);
                    imgDiamond.gameObject.SetActive(false);
                    break;

            }

            txtGet.text = Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Get);
            // The current day has isGet false, so its mark stays hidden until PlayGetAnimation
            // reveals it.
            txtGet.gameObject.SetActive(Data.isGet);
        }
        get
        {
            return data;
        }
    }

    /// <summary>
    /// Getアニメーション
    /// </summary>
    public void PlayGetAnimation(Action onComplete)
    {
        // Other rows ignore the call and never invoke onComplete.
        if (Data.isCurrent)
        {
            OnComplete = onComplete;
            txtGet.gameObject.SetActive(true);
            // A zero scale keeps the mark invisible during the one-second delay. OnStartAnimation
            // then jumps it to 3x, and the bounce eases it back to 1.
            txtGet.transform.localScale = Vector3.zero;
            iTween.ScaleTo(txtGet.gameObject, iTween.Hash("scale", Vector3.one, "islocal", true, "delay", 1.0f, "time", 1, "onstart", "OnStartAnimation", "onstarttarget", gameObject, "oncomplete", "OnCompleteAnimation", "oncompletetarget", gameObject, "easeType", iTween.EaseType.easeOutBounce));
        }
    }

    /// <summary>
    /// Getアニメーションスタート
    /// </summary>
    void OnStartAnimation()
    {
        txtGet.transform.localScale = Vector3.one * 3;
    }

    /// <summary>
    /// Gedアニメーション終了
    /// </summary>
    void OnCompleteAnimation()
    {
        // Sets the exact final scale once the bounce ends, before the callback runs.
        txtGet.transform.localScale = Vector3.one;

        //終了アクションが入っていたら終了アクションを呼び出す
        if (OnComplete != null)
        {
            OnComplete();
        }
    }
}
