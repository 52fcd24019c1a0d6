/*
 * Base for menu popups. Show names the object after its runtime type, moves it onto the menu
 * canvas and resets its scale, position and size delta. It then removes any old children under
 * contentsParent and calls ShowMenu, which subclasses override to build their content.
 */
using UnityEngine;

public class PopupMenuBase : MonoBehaviour
{
    public Transform contentsParent;
    /// <summary>
    /// 表示
    /// </summary>
    public void Show()
    {
        //名前を設定
        name = GetType().Name;
        //親を設定する
        gameObject.GetComponent<RectTransform>().SetParent(DefaultUI.MenuCanvas.transform);
        //スケール初期化
        transform.localScale = Vector3.one;
        //ポジション初期化
        transform.localPosition = Vector3.zero;
        //サイズ初期化
        gameObject.GetComponent<RectTransform>().sizeDelta = Vector2.zero;

        //すでにいるやつを削除しよう
        if (contentsParent != null)
        {
            foreach (Transform child in contentsParent)
            {
                // Unity defers Destroy to the end of the frame, so the old children still exist
                // while ShowMenu runs.
                Destroy(child.gameObject);
            }
        }

        ShowMenu();
    }

    /// <summary>
    /// 実際に各メニューのオーバーライド用
    /// </summary>
    protected virtual void ShowMenu()
    {

    }

    /// <summary>
    /// 閉じるボタン
    /// </summary> 
    public void OnClickClose()
    {
        SoundManager.PlaySE("system_cancel");
        // Closing goes through DefaultUI.CloseMenus rather than destroying this object directly.
        DefaultUI.CloseMenus();
    }
}
