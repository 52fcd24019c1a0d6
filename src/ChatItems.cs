/*
 * Builds a scrolling chat log and reveals new lines in it one at a time. In normal mode, ShowMenu
 * adds rows for lines already read straight away, puts the rows of new lines into contentsStock
 * and clears the new flags. SendMessages then adds the stocked rows one per tap of the skip
 * button, with the album and close buttons greyed out until it ends. In event mode,
 * SendEventMessages plays the current customer's event lines, each after two seconds or on skip,
 * and then calls Finish. Both paths set the content pivot after each row, and CheckCompletion may
 * play a completion effect.
 */
using Google2u;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

public class ChatItems : PopupMenuBase
{
    public Text txtTitle;
    public Button btnClose;
    public Button btnSkip;
    public Button btnAlbum;
    public RectTransform ChatItemsSpacePrefab;
    public ChatItemsRow ChatItemsSelfRowPrefab;
    public ChatItemsRow ChatItemsPlayerRowPrefab;
    /// <summary>
    /// Picks the branch in ShowMenu: false shows the saved chat data; true plays the event rows
    /// whose customer ID matches the saved table data.
    /// </summary>
    public bool IsEventMode = false;
    /// <summary>
    /// Invoked only by SendEventMessages, one second after the last event line is shown.
    /// </summary>
    public Action Finish;
    /// <summary>
    /// Holds the rows of lines still flagged new when the menu opens; SendMessages shows them in
    /// list order.
    /// </summary>
    private List<LinesRow> contentsStock = new List<LinesRow>();
    private List<EventLinesRow> eventContentsStock = new List<EventLinesRow>();
    /// <summary>
    /// Reset to false before each row, set by OnClickSkip, and polled each frame by both
    /// coroutines.
    /// </summary>
    private bool isSkip = false;

    protected override void ShowMenu()
    {
        base.ShowMenu();

        if (!IsEventMode)
        {
            if (btnSkip.IsActive())
            {
                var skipLabel = btnSkip.GetComponentInChildren<Text>().gameObject;
                // Fades the skip label to clear and back in a one-second ping-pong loop so the
                // button draws attention.
                iTween.ColorTo(skipLabel, iTween.Hash("time", 1, "color", Color.clear, "looptype", iTween.LoopType.pingPong));
            }

            // 履歴と新着メッセージを処理
            SystemManager.SaveData.LineData.Items.ForEach((lineItem) =>
            {
                // 履歴表示
                lineItem.GetLinesRows().ForEach((row) =>
                {
                    if (!lineItem.IsNew)
                    {
                        // Rows whose type is "Reply" use the self-row prefab and all others use
                        // the player-row prefab, the same mapping SendMessages uses.
                        var item = Instantiate(row._MessageType != "Reply" ? ChatItemsPlayerRowPrefab : ChatItemsSelfRowPrefab);
                        item.Line = row;
                        item.Selected = LineSelected;
                        item.GetComponent<RectTransform>().SetParent(contentsParent.GetComponent<RectTransform>());
                        item.transform.localScale = Vector3.one;
                        item.transform.localPosition = Vector3.zero;
                    }
                    else // 新着の場合は未表示状態で確保しておく
                    {
                        contentsStock.Add(row);
                    }
                });

                // A new item gets no spacer here; SendMessages adds spacers for the stocked rows
                // when their chapter key changes.
                if (lineItem.IsNew)
                {
                    lineItem.IsNew = false;
                }
                else
                {
                    var space = Instantiate<RectTransform>(ChatItemsSpacePrefab);
                    space.SetParent(contentsParent.GetComponent<RectTransform>());
                    space.transform.localScale = Vector3.one;
                    space.transform.localPosition = Vector3.zero;
                }
            });

            // 新着フラグはもういらない
            foreach (var lineItem in SystemManager.SaveData.LineData.Items)
            {
                lineItem.IsNew = false;
            }

            // Runs after every new flag is cleared, so the badge counts the stocked lines as read.
            GameLogic.Instance().UpdateLineBadge();

            if (contentsStock.Count > 0)
            {
                // With no history rows, a top pivot makes the first revealed rows start at the
                // top; otherwise a bottom pivot keeps the latest rows in view.
                if (contentsParent.childCount == 0)
                    contentsParent.GetComponent<RectTransform>().pivot = Vector2.up;
                else
                    contentsParent.GetComponent<RectTransform>().pivot = Vector2.zero;

                StartCoroutine(SendMessages());
            }
            else
            {
                contentsParent.GetComponent<RectTransform>().pivot = Vector2.zero;
                CheckCompletion();
            }
        }
        else
        {
            // If no row matches, the list is empty and SendEventMessages goes straight to its
            // one-second wait and Finish.
            eventContentsStock = EventLines.Instance.Rows.FindAll(el => el._CustomerID == SystemManager.SaveData.TableData.CustomerID);
            contentsParent.GetComponent<RectTransform>().pivot = Vector2.up;
            StartCoroutine(SendEventMessages());
        }
    }

    /// <summary>
    /// 順次お客さん、スタッフそれぞれのセリフを送る
    /// </summary>
    private IEnumerator SendMessages()
    {
        // エフェクト中はディスエーブル
        btnAlbum.enabled = false;
        btnAlbum.GetComponent<Image>().color = Color.gray;
        btnClose.enabled = false;
        btnClose.GetComponentsInChildren<Graphic>().ToList().ForEach((graphic) =>
        {
            graphic.color = Color.gray;
        });

        var contentsRect = contentsParent.GetComponent<RectTransform>();
        // Safe only because ShowMenu starts this coroutine when contentsStock is not empty.
        // First() would throw on an empty list. For example, type "A" with value 3 gives the key
        // "A3".
        var chapter = contentsStock.First()._EventType + contentsStock.First()._EventValue.ToString("D");
        foreach (var row in contentsStock)
        {
            btnSkip.gameObject.SetActive(true);
            isSkip = false;

            var isPlayer = row._MessageType == "Reply";
            var chapterKey = row._EventType + row._EventValue.ToString("D");
            // A change of event type or value starts a new block: a spacer is added, then a
            // one-second pause before the next row.
            if (chapter != chapterKey)
            {
                var space = Instantiate<RectTransform>(ChatItemsSpacePrefab);
                space.SetParent(contentsParent.GetComponent<RectTransform>());
                space.transform.localScale = Vector3.one;
                space.transform.localPosition = Vector3.zero;

                yield return new WaitForSeconds(1.0f);
            }

            // The row is created now but attached only after the wait, so it stays off the list
            // until the player taps skip.
            var item = Instantiate(isPlayer ? ChatItemsSelfRowPrefab : ChatItemsPlayerRowPrefab);
            item.Line = row;
            item.Selected = LineSelected;
            // This wait has no timeout. Each stocked line needs its own tap, and the skip button
            // is shown again for every row.
            while (!isSkip)
                yield return null;

            item.GetComponent<RectTransform>().SetParent(contentsParent.GetComponent<RectTransform>());
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero;
            SoundManager.PlaySE("chat_message");

            chapter = chapterKey;
            // Waiting one frame lets the layout update sizeDelta before the pivot is chosen.
            yield return null;

            // A negative height means the content is still shorter than its anchored area, so it
            // stays pinned to the top. Once it grows taller, the bottom pivot keeps the newest row
            // visible.
            contentsRect.pivot = contentsRect.sizeDelta.y < 0.0f ? Vector2.up : Vector2.zero;
        }

        btnSkip.gameObject.SetActive(false);
        // Runs while the buttons are still grey; if a completion event fires, it greys the close
        // button again and plays the effect.
        CheckCompletion();

        // In the chat tutorial step, the buttons come back after one second and the tutorial is
        // shown next.
        if (TutorialManager.GetScene() == TutorialManager.Scene.Chat)
        {
            yield return new WaitForSeconds(1.0f);

            btnAlbum.enabled = true;
            btnAlbum.GetComponent<Image>().color = Color.white;
            btnClose.enabled = true;
            btnClose.GetComponentsInChildren<Graphic>().ToList().ForEach((graphic) =>
            {
                graphic.color = Color.white;
            });

            GameLogic.Instance().ShowTutorial();
        }
        else
        {
            btnAlbum.enabled = true;
            btnAlbum.GetComponent<Image>().color = Color.white;
            btnClose.enabled = true;
            btnClose.GetComponentsInChildren<Graphic>().ToList().ForEach((graphic) =>
            {
                graphic.color = Color.white;
            });
        }
    }

    private IEnumerator SendEventMessages()
    {
        var contentsRect = contentsParent.GetComponent<RectTransform>();
        foreach (var row in eventContentsStock)
        {
            btnSkip.gameObject.SetActive(true);
            isSkip = false;

            var isCustomer = row._Type == "Send";
            var item = Instantiate(isCustomer ? ChatItemsSelfRowPrefab : ChatItemsPlayerRowPrefab);
            item.EventLine = row;

            // Each event line waits up to two seconds of frame time, about 120 frames at 60 fps,
            // unless skip is tapped first.
            var timeCount = 2.0f;

            while (!isSkip && (timeCount > 0.0f))
            {
                timeCount -= Time.deltaTime;
                yield return null;
            }

            item.GetComponent<RectTransform>().SetParent(contentsParent.GetComponent<RectTransform>());
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero;
            yield return null;

            contentsRect.pivot = contentsRect.sizeDelta.y < 0.0f ? Vector2.up : Vector2.zero;
        }

        btnSkip.gameObject.SetActive(false);

        yield return new WaitForSeconds(1.0f);

        if (Finish != null)
        {
            Finish();
        }
    }

    public void LineSelected(LinesRow row)
    {
        // The album button is disabled while SendMessages runs, so tapping rows opens nothing
        // until playback ends.
        if (btnAlbum.enabled)
        {
            SoundManager.PlaySE("system_ok");
            // _MessageValue must be integer text, since int.Parse throws otherwise. An ID with no
            // matching illustration is ignored.
            var illust = Illusts.Instance.Rows.Find(i => i._IllustsID == int.Parse(row._MessageValue));

            if (illust != null)
            {
                DefaultUI.ShowAlbum(illust);
            }
        }
    }

    public void OnClickSkip()
    {
        isSkip = true;
        btnSkip.gameObject.SetActive(false);
    }

    public void OnClickAlbum()
    {
        SoundManager.PlaySE("system_ok");
        DefaultUI.ShowAlbum();
    }

    private void CheckCompletion()
    {
        btnSkip.gameObject.SetActive(false);
        // Noting means nothing to show. Any other result greys out the close button and, after one
        // second, plays the completion effect, whose end callback calls Show() again.
        switch (SystemManager.SpecialEventCheck(SystemManager.SpecialEvent.Complete))
        {
            case SystemManager.SpecialEvent.Noting:
                break;
            default:
                btnClose.enabled = false;
                btnClose.GetComponentsInChildren<Graphic>().ToList().ForEach((graphic) =>
                {
                    graphic.color = Color.gray;
                });

                // Empties the stock before the menu is shown again through Show().
                contentsStock.Clear();

                SystemManager.CallWaitForSeconds(1.0f, () =>
                {
                    DefaultUI.ShowSpecialEffect(SystemManager.SpecialEvent.Complete, null, () => { Show(); });
                });
                break;
        }
    }
}
