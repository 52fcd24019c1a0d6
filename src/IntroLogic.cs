/*
 * Plays the intro tutorial as a chain of scenes. Start reads the current tutorial scene, sets up
 * the characters and panels, and shows that step's message box. When a message finishes, its
 * callback advances the tutorial and usually calls Start again after a short delay, so each call
 * plays one step. The name step instead shows the input frame and waits for OnClickSetName to
 * continue. The chain ends by reloading the "intro" scene or loading "game".
 */
using UnityEngine;
using Spine.Unity;

public class IntroLogic : MonoBehaviour
{
    [Header("Intro")]
    public GameObject panelIntro;
    public MessageBox messageBoxIntro;
    public SkeletonAnimation introAnimation;

    [Header("NameInput")]
    public SpriteRenderer spriteBackground;
    public SkeletonAnimation ruiAnimation;
    public SkeletonAnimation boyAnimation;
    public UnityEngine.UI.Text txtDot;
    public UnityEngine.UI.Image imgBlack;
    public GameObject panelInput;
    public GameObject inputFrame;
    public UnityEngine.UI.InputField inputName;
    public MessageBox messageBoxInput;

    /// <summary>
    /// Called by Unity on load and then again as a callback. Each call depends on TutorialManager
    /// having been advanced before it, or the same step would repeat.
    /// </summary>
    private void Start()
    {
        switch (TutorialManager.GetScene())
        {
            case TutorialManager.Scene.Introduction:
                // カーテンオープン
                DefaultUI.CurtainOpen(1.0f);

                panelIntro.SetActive(false);
                panelInput.SetActive(true);
                inputFrame.SetActive(false);

                spriteBackground.color = Color.black;
                boyAnimation.gameObject.SetActive(true);
                ruiAnimation.gameObject.SetActive(false);

                messageBoxInput.gameObject.SetActive(false);

                DefaultUI.BlackFadeIn(3.0f, () =>
                {
                    messageBoxInput.gameObject.SetActive(true);

                    // Arguments after the row: the completion callback, then two callbacks that
                    // set the character's looping "talk" and "wait" animations.
                    messageBoxInput.Show(TutorialManager.GetStartTutorialsRow(),
                        () =>
                        {
                            // カーテンクローズ
                            TutorialManager.NextScene();
                            messageBoxInput.gameObject.SetActive(false);

                            SystemManager.CallWaitForSeconds(0.5f, () =>
                            {
                                // Start runs again one second after the curtain has fully closed.
                                DefaultUI.CurtainClose(1.0f, () => { SystemManager.CallWaitForSeconds(1.0f, Start); });
                            });
                        }, () =>
                        {
                            boyAnimation.state.SetAnimation(0, "talk", true);
                        }, () =>
                        {
                            boyAnimation.state.SetAnimation(0, "wait", true);
                        });
                });
                break;
            case TutorialManager.Scene.FirstIntro:
                // カーテンオープン
                DefaultUI.CurtainOpen(1.0f);

                panelIntro.SetActive(true);
                panelInput.SetActive(false);

                messageBoxIntro.gameObject.SetActive(false);

                DefaultUI.BlackFadeIn(5.0f, () =>
                {
                    messageBoxIntro.gameObject.SetActive(true);

                    messageBoxIntro.Show(TutorialManager.GetStartTutorialsRow(),
                        () =>
                        {
                            TutorialManager.NextScene();
                            // Instead of calling Start again, this reloads the "intro" scene,
                            // whose Start then reads the next tutorial scene.
                            FadeManager.LoadLevel("intro");
                        }, () =>
                        {
                            introAnimation.state.SetAnimation(0, "talk", true);
                        }, () =>
                        {
                            introAnimation.state.SetAnimation(0, "wait", true);
                        });
                });
                break;
            case TutorialManager.Scene.BoysGreeting:
                boyAnimation.gameObject.SetActive(true);
                ruiAnimation.gameObject.SetActive(false);

                panelIntro.SetActive(false);
                panelInput.SetActive(true);
                inputFrame.SetActive(false);

                // This step uses a white background, while the Introduction step starts from
                // black.
                spriteBackground.color = Color.white;

                messageBoxInput.gameObject.SetActive(false);

                SystemManager.CallWaitForSeconds(1, () =>
                {
                    messageBoxInput.gameObject.SetActive(true);
                    messageBoxInput.Show(TutorialManager.GetStartTutorialsRow(),
                        () =>
                        {
                            TutorialManager.NextScene();

                            messageBoxInput.gameObject.SetActive(false);

                            SystemManager.CallWaitForSeconds(0.5f, Start);
                        }, () =>
                        {
                            boyAnimation.state.SetAnimation(0, "talk", true);
                        }, () =>
                        {
                            boyAnimation.state.SetAnimation(0, "wait", true);
                        });
                });
                break;
            case TutorialManager.Scene.InputName:
                boyAnimation.gameObject.SetActive(false);
                ruiAnimation.gameObject.SetActive(true);

                inputFrame.SetActive(false);

                messageBoxInput.gameObject.SetActive(false);

                SystemManager.CallWaitForSeconds(0.5f, () =>
                {
                    messageBoxInput.gameObject.SetActive(true);
                    messageBoxInput.Show(TutorialManager.GetStartTutorialsRow(),
                        () =>
                        {
                            TutorialManager.NextScene();

                            messageBoxInput.gameObject.SetActive(false);
                            // This step does not call Start again; the chain continues only when
                            // OnClickSetName accepts a name.
                            inputFrame.SetActive(true);
                        }, () =>
                        {
                            ruiAnimation.state.SetAnimation(0, "talk", true);
                        }, () =>
                        {
                            ruiAnimation.state.SetAnimation(0, "wait", true);
                        });
                });
                break;

            case TutorialManager.Scene.OwnerQuestion:
            case TutorialManager.Scene.OwnerCheer:
                ruiAnimation.gameObject.SetActive(false);

                // Only a completion callback is passed, so no talk or wait animation is changed
                // during these lines.
                SystemManager.CallWaitForSeconds(0.5f, () =>
                {
                    messageBoxInput.gameObject.SetActive(true);
                    messageBoxInput.Show(TutorialManager.GetStartTutorialsRow(),
                        () =>
                        {
                            TutorialManager.NextScene();

                            messageBoxInput.gameObject.SetActive(false);

                            SystemManager.CallWaitForSeconds(0.5f, Start);
                        });
                });
                break;
            case TutorialManager.Scene.RuiAnswer:
            case TutorialManager.Scene.RuiThankYou:
                ruiAnimation.gameObject.SetActive(true);

                SystemManager.CallWaitForSeconds(0.5f, () =>
                {
                    messageBoxInput.gameObject.SetActive(true);
                    messageBoxInput.Show(TutorialManager.GetStartTutorialsRow(),
                        () =>
                        {
                            TutorialManager.NextScene();

                            messageBoxInput.gameObject.SetActive(false);
                            SystemManager.CallWaitForSeconds(0.5f, Start);
                        }, () =>
                        {
                            ruiAnimation.state.SetAnimation(0, "talk", true);
                        }, () =>
                        {
                            ruiAnimation.state.SetAnimation(0, "wait", true);
                        });
                });
                break;
            case TutorialManager.Scene.FirstIntroFinish:
                boyAnimation.gameObject.SetActive(true);
                ruiAnimation.gameObject.SetActive(false);

                panelIntro.SetActive(false);
                panelInput.SetActive(true);
                inputFrame.SetActive(false);

                messageBoxInput.gameObject.SetActive(false);

                SystemManager.CallWaitForSeconds(1, () =>
                {
                    messageBoxInput.gameObject.SetActive(true);
                    // Talk is set before Show here, and switched to wait only when the message
                    // completes.
                    boyAnimation.state.SetAnimation(0, "talk", true);
                    messageBoxInput.Show(TutorialManager.GetStartTutorialsRow(),
                        () =>
                        {
                            boyAnimation.state.SetAnimation(0, "wait", true);
                            SystemManager.CallWaitForSeconds(1, () =>
                            {
                                // The final advance happens before the curtain closes and "game"
                                // loads with a 0.8 fade time.
                                TutorialManager.NextScene();

                                DefaultUI.CurtainClose(1.0f, () =>
                                {
                                    DefaultUI.SetActiveFooter(true);
                                    SoundManager.PlayBGM("table", 0.9f);
                                    FadeManager.LoadLevel("game", 0.8f);
                                });
                            });
                        });
                });
                break;
        }
    }

    public void OnClickSetName()
    {
        SoundManager.PlaySE("system_ok");

        // NextScene was already called when the input frame appeared, so the row shown here
        // belongs to the step after InputName.
        if (inputName.text != string.Empty)
        {
            SystemManager.SaveData.UserName = inputName.text;

            inputFrame.SetActive(false);
            messageBoxInput.gameObject.SetActive(true);

            messageBoxInput.Show(TutorialManager.GetStartTutorialsRow(),
                () =>
                {
                    messageBoxInput.gameObject.SetActive(false);

                    TutorialManager.NextScene();
                    SystemManager.CallWaitForSeconds(0.5f, Start);
                }, () =>
                {
                    ruiAnimation.state.SetAnimation(0, "talk", true);
                }, () =>
                {
                    ruiAnimation.state.SetAnimation(0, "wait", true);
                });
        }
        else
        {
            // An empty entry is replaced with the saved name and nothing advances, so the player
            // must confirm again.
            inputName.text = SystemManager.SaveData.UserName;
        }
    }
}
