/*
 * A message box that types out text one character at a time. It shows either a single string or
 * every tutorial row that shares a scene. Both public Show overloads choose the source: a string
 * with tutorialData null, or the filtered rows. They then call the private Show, which resets the
 * index and starts StartMessage. StartMessage waits for any fade before running Message. _onSkip
 * is shared between Message and OnClickNext. A tap while typing sets it and cuts the typing short.
 * Once typing ends it is true, so the next tap moves to the next row or ends with the finish
 * callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using Google2u;

/// <summary>
/// メッセージボックス
/// </summary>
public class MessageBox : MonoBehaviour
{
    /// <summary> 名前テキスト </summary>
    public Text txtCharacterName;

    /// <summary> 会話テキスト </summary>
    public Text txtMessage;

    /// <summary> 次へボタン </summary>
    public Button btnNextArrow;

    /// <summary> チュートリアルデータ </summary>
    List<TutorialsRow> tutorialData = new List<TutorialsRow>();
    /// <summary> チュートリアルインデックス </summary>
    int _tutorialIndex = 0;

    /// <summary> スキップ中かどうか </summary>
    bool _onSkip = false;

    /// <summary> メッセージ </summary>
    string _messageText = null;
    /// <summary> メッセージが終わった時のコールバック </summary>
    Action _messageFinished;
    /// <summary> メッセージが始まった時のコールバック </summary>
    Action _messageTextStart;
    /// <summary> メッセージが終わった時のコールバック </summary>
    Action _messageTextEnd;

    /// <summary>
    /// 最初
    /// </summary>
    void Start()
    {
        // pingPong swings the value between 1 and -1 every half second; ArrowAnimation adds it to
        // y each frame. The easing is linear, so each swing's steps cancel out and the arrow bobs
        // up and down instead of drifting.
        iTween.ValueTo(btnNextArrow.gameObject, iTween.Hash("from", 1.0f, "to", -1.0f, "islocal", true, "time", 0.5f, "onupdate", "ArrowAnimation", "onupdatetarget", gameObject, "looptype", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
    }

    /// <summary>
    /// 表示
    /// </summary>
    void Show(Action messageFinished = null, Action messageTextStart = null, Action messageTextEnd = null)
    {
        // Restarts tutorial playback from the first row of the filtered list.
        _tutorialIndex = 0;

        _messageFinished = messageFinished;
        _messageTextStart = messageTextStart;
        _messageTextEnd = messageTextEnd;

        // The arrow stays hidden until StartMessage shows it, one frame after typing begins.
        btnNextArrow.gameObject.SetActive(false);
        txtMessage.text = string.Empty;
        StartCoroutine(StartMessage());
    }

    /// <summary>
    /// 表示
    /// </summary>
    public void Show(string message, Action messageFinished = null, Action messageTextStart = null, Action messageTextEnd = null, bool isBoy = true)
    {
        // A null list sends both Message and OnClickNext down their single-message branches.
        tutorialData = null;
        txtCharacterName.text = "【" + Google2uStringLocalize.GetLocalize(isBoy ? Google2u.Languages.rowIds.Boy : Google2u.Languages.rowIds.Girl) + "】";
        _messageText = message;

        Show(messageFinished, messageTextStart, messageTextEnd);
    }

    /// <summary>
    /// 表示
    /// </summary>
    public void Show(TutorialsRow startTutorial, Action messageFinished, Action messageTextStart = null, Action messageTextEnd = null)
    {
        // FindAll keeps table order, and startTutorial only supplies the scene. With rows A1, A2
        // and B1, starting from A2 plays A1 and then A2.
        tutorialData = Tutorials.Instance.Rows.FindAll((TutorialsRow t) => { return t._Scene == startTutorial._Scene; });

        Show(messageFinished, messageTextStart, messageTextEnd);
    }

    /// <summary>
    /// Receives a value between 1 and -1 each frame and adds it to the arrow's local y.
    /// </summary>
    void ArrowAnimation(float value)
    {
        var position = btnNextArrow.transform.localPosition;
        position.y += value;
        btnNextArrow.transform.localPosition = position;
    }

    /// <summary>
    /// 出したときのコルーチン
    /// </summary>
    IEnumerator StartMessage()
    {
        // Checked once per frame, so typing cannot begin while a fade is running.
        while (FadeManager.IsFading)
        {
            yield return null;
        }

        StartCoroutine(Message());

        SystemManager.CallWaitForOneFrame(() =>
        {
            btnNextArrow.gameObject.SetActive(true);
        });
    }

    /// <summary>
    /// メッセージのコルーチン
    /// </summary>
    IEnumerator Message()
    {
        txtMessage.text = string.Empty;

        // In tutorial mode the text and speaker name come from the current row. In single mode
        // _messageText keeps the string given to Show.
        if (tutorialData != null && _tutorialIndex < tutorialData.Count)
        {
            _messageText = Google2uStringLocalize.Text(tutorialData[_tutorialIndex]);
            if (txtCharacterName != null)
            {
                txtCharacterName.text = string.Format("【{0}】", Google2uStringLocalize.Name(tutorialData[_tutorialIndex]));
            }
        }
        // The <name> placeholder is replaced before typing, so the loop compares against the text
        // with the user name filled in.
        _messageText = _messageText.Replace("<name>", SystemManager.SaveData.UserName);

        //メッセージ開始アクション
        if (_messageTextStart != null)
        {
            _messageTextStart();
        }

        _onSkip = false;

        int messageIndex = 0;
        // Stops when the shown text equals the full message, or when a tap set _onSkip. For "Hi"
        // this takes two passes, 0.2 seconds in all.
        while (txtMessage.text != _messageText && _onSkip == false)
        {
            SoundManager.PlaySE("text_key_type");

            txtMessage.text += _messageText[messageIndex];

            //一文字ずつ表示
            messageIndex++;
            yield return new WaitForSeconds(0.1f);
        }
        // Fills in the rest of the text when typing was skipped partway.
        txtMessage.text = _messageText;

        //メッセージ終了アクション
        if (_messageTextEnd != null)
        {
            _messageTextEnd();
        }

        // Marks typing as done, so the next tap advances instead of skipping.
        _onSkip = true;
    }

    /// <summary>
    /// 次へ
    /// </summary>
    public void OnClickNext()
    {
        // The same two-tap pattern applies in both branches. Only the tutorial branch can move on
        // to a further row.
        if (tutorialData != null)
        {
            //スキップモードに入る
            if (_onSkip == false)
            {
                _onSkip = true;
            }
            else
            {
                //リストを１個進めて最後尾の場合は終了処理
                if(tutorialData.Count == _tutorialIndex + 1)
                {
                    SoundManager.PlaySE("system_ok");
                    btnNextArrow.gameObject.SetActive(false);
                    if (_messageFinished != null)
                    {
                        _messageFinished();
                    }

                }
                //終了処理じゃなければリストのテキストを前進める
                else
                {
                    // Message clears the box and types the next row's text.
                    _tutorialIndex++;

                    SoundManager.PlaySE("system_ok");
                    StartCoroutine(Message());
                }
            }
        }
        else
        {
            if (_onSkip == false)
            {
                _onSkip = true;
            }
            else
            {
                SoundManager.PlaySE("system_ok");
                btnNextArrow.gameObject.SetActive(false);
                if (_messageFinished != null)
                {
                    _messageFinished();
                }
            }
        }
    }
}
