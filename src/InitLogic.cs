/*
 * Decides where the app goes once InitLoader finishes loading. On the one-time InitHandler event
 * it sets LoadingCompletion. That callback hides the bottom banner, loads sounds, and then
 * branches on tutorial progress. A finished tutorial leads through the information screen and a
 * tips screen or text ad to the "game" scene. Otherwise the save data is reset and either the
 * "intro" scene or the game tutorial starts.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Google2u;
using UnityEngine.SceneManagement;

public class InitLogic : MonoBehaviour
{
    public InitLoader initLoader;

    private void Awake()
    {
        SystemManager.InitHandler += Initialize;
    }

    private void Initialize()
    {
        SystemManager.InitHandler -= Initialize;

        initLoader.LoadingCompletion = () =>
        {
            SystemManager.ADF.hideBannerAd(AF.Position.BOTTOM);
            SoundManager.Loading(() =>
            {
                if (TutorialManager.IsFinished())
                {
                    DefaultUI.AmoAdPanel.SetActive(true);
                    ShowInformation();
                    SoundManager.PlayBGM("table", 0.9f);
                }
                else
                {
                    DefaultUI.AmoAdPanel.SetActive(false);
                    // If neither tutorial check is true, nothing further happens after the sounds
                    // load.
                    if (TutorialManager.IsIntroTutorials())
                    {
                        SystemManager.SaveData.Initialize();
                        TutorialManager.SetScene(TutorialManager.Scene.Introduction);
                        DefaultUI.SetActiveFooter(false);
                        SceneManager.LoadScene("intro");
                    }
                    else if (TutorialManager.IsGameTutorials())
                    {
                        SystemManager.SaveData.Initialize();
                        TutorialManager.SetScene(TutorialManager.Scene.GameIntro);
                        SoundManager.PlayBGM("table", 0.9f);
                        StartCoroutine(LoadingGameScene());
                        DefaultUI.SetActiveFooter(true);
                    }
                }
            });
        };
    }

    private void ShowInformation()
    {
        // Depth 88 is kept while the information and tips screens are open; NextScene restores 91.
        DefaultUI.CameraSPEffect.depth = 88.0f;
        DefaultUI.SetActiveFooter(false);
        DefaultUI.ShowInformation(true, () =>
        {
            ShowTipsAndTextAD();
        });
    }

    private void ShowTipsAndTextAD()
    {
        if (SystemManager.Language == SystemManager.SupportLanguages.Japanase)
        {
            // Range(0, 5) returns an integer from 0 to 4, so Japanese users see the text ad one
            // time in five and tips otherwise.
            if (UnityEngine.Random.Range(0, 5) == 1)
            {
                DefaultUI.ShowTextAD(NextScene);
            }
            else
            {
                DefaultUI.ShowTips(NextScene);
            }
        }
        else
        {
            DefaultUI.ShowTips(NextScene);
        }
    }

    private void NextScene()
    {
        StartCoroutine(LoadingGameScene());
        DefaultUI.SetActiveFooter(true);
        DefaultUI.CameraSPEffect.depth = 91.0f;
    }

    private IEnumerator LoadingGameScene()
    {
        // Loads "game" asynchronously, driven by StartCoroutine from NextScene or the
        // game-tutorial branch.
        yield return SceneManager.LoadSceneAsync("game");
    }
}
