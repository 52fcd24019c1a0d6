/*
 * Bottom menu bar: routes button taps to the matching DefaultUI screens, greys out and disables
 * buttons, and runs the heart meter mini-game. When the tutorial is at their scene, items and shop
 * taps first advance the tutorial and lock every footer button, then open the screen together with
 * the next tutorial step after 0.1 seconds. Heart taps add to heartMeter; at each multiple of five
 * a floating HeartItem worth five more points appears, and reaching 100 resets the meter and
 * raises HeartMeterMaxEvent.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using System.Collections.Generic;
using System.Linq;

using Google2u;
using AssetBundles;
using CharacterAnimation;

public class Footer : MonoBehaviour
{
    [Header("Footer Menu Buttons")]
    public GameObject btnHeart;
    /// <summary>
    /// Order must match ButtonIndex, since EnableButton picks buttons by those positions.
    /// </summary>
    public List<GameObject> menuButtons;

    /// <summary> Positions in menuButtons </summary>
    public static class ButtonIndex
    {
        public const int Customers = 0, Menus = 1, Up = 2, Appeal = 3, Shop = 4;
    }

    [Header("Heart")]
    int heartMeter = 0;
    public HeartItem HeartItemPrefab;

    public Image imgHeartMeter;
    
    public Action HeartMeterMaxEvent;
    public Action HeartTap;


    /// <summary>
    /// Disabling the Button component stops clicks, while the grey tint on every Graphic in the
    /// button, including its own image, shows the state; passing true restores white.
    /// </summary>
    public void EnableButtons(bool isEnable)
    {
        menuButtons.ForEach
        (
            (button) =>
            {
                button.GetComponent<Button>().enabled = isEnable;
                button.GetComponentsInChildren<Graphic>().ToList().ForEach
                (
                    (graphic) =>
                    {
                        graphic.color = isEnable ? Color.white : Color.grey;
                    }
                );
            }
        );
    }

    public void EnableButton(bool isEnable, int index)
    {
        // An index outside menuButtons throws from the list indexer.
        menuButtons[index].GetComponent<Button>().enabled = isEnable;
        menuButtons[index].GetComponentsInChildren<Graphic>().ToList().ForEach
        (
            (graphic) =>
            {
                graphic.color = isEnable ? Color.white : Color.grey;
            }
        );
    }
    
    public void OnClickCustomers()
    {
        SoundManager.PlaySE("system_ok");
        DefaultUI.ShowCustomer();
    }
    
    public void OnClickMenus()
    {
        SoundManager.PlaySE("system_ok");
        DefaultUI.ShowProductMenu();
    }

    public void OnClickItems()
    {
        SoundManager.PlaySE("system_ok");
        if (TutorialManager.GetScene() == TutorialManager.Scene.AppealUpIntro) {
            DefaultUI.ResetSpotlightUI();
            TutorialManager.NextScene();
            EnableButtons(false);

            SystemManager.CallWaitForSeconds(0.1f, () =>
            {
                GameLogic.Instance().ShowTutorial();
                DefaultUI.ShowItems();
            });
        } else {
            DefaultUI.ShowItems();
        }
    }
    
    public void OnClickShops()
    {
        SoundManager.PlaySE("system_ok");
        if (TutorialManager.GetScene() == TutorialManager.Scene.Shops)
        {
            DefaultUI.ResetSpotlightUI();
            TutorialManager.NextScene();
            EnableButtons(false);
            SystemManager.CallWaitForSeconds(0.1f, () =>
            {
                GameLogic.Instance().ShowTutorial();
                DefaultUI.ShowShop();
            });
        }else{
            DefaultUI.ShowShop();
        }
        
    }
    
    public void OnClickHeart()
    {
        SoundManager.PlaySE("heart_button");
        AddHeartMeter(1);

        // The tap is already counted toward the meter before this tutorial step advances; only the
        // Up button is disabled here.
        if (TutorialManager.GetScene() == TutorialManager.Scene.Heart)
        {
            TutorialManager.NextScene();
            EnableButton(false, ButtonIndex.Up);
            SystemManager.CallWaitForSeconds(0.5f, () =>
            {
                GameLogic.Instance().ShowTutorial();
            });
        }


        // Checked after adding, so a heart spawns at meter 5, 10, 15 and also at 0 right after a
        // reset. Example: a spawn at 5, two more taps reach 7, collecting the floating heart gives
        // 12, so the next spawn comes at 15.
        if (heartMeter % 5 == 0)
        {           
            HeartItem created = GameObject.Instantiate(HeartItemPrefab);
            created.GetComponent<RectTransform>().SetParent(DefaultUI.MenuCanvas);
            created.transform.localPosition = new Vector2(UnityEngine.Random.Range(-200f, 200f), UnityEngine.Random.Range(-50f, 50f));
            created.transform.localScale = Vector3.zero;
            created.selected = () =>
            {
                SoundManager.PlaySE("heart_get");
                AddHeartMeter(5);

                if (HeartTap != null)
                {
                    HeartTap();
                }
            };

            // The Find check keeps a second spawn during this tutorial step from creating another
            // spotlight anchor.
            if (TutorialManager.GetScene() == TutorialManager.Scene.HeartTap &&
                GameObject.Find("HertTapArea") == null)
            {
                DefaultUI.ResetSpotlightUI();
                GameObject heartTapArea = new GameObject("HertTapArea", typeof(RectTransform));
                heartTapArea.transform.localPosition = Vector3.down * 0.5f;
                DefaultUI.SpotlightUI(heartTapArea, Google2uStringLocalize.GetLocalize(Languages.rowIds.TapTheFloatingHeart), false, true);
            }           
        }
    }

    public void HeartMeterReset()
    {
        heartMeter = 0;
        imgHeartMeter.fillAmount = heartMeter / 100f;
    }

    /// <summary>
    /// Crossing 100 discards the overflow: at 97, collecting a heart gives 102, which becomes 0,
    /// not 2. The sound plays only when a handler is attached.
    /// </summary>
    private void AddHeartMeter(int value)
    {
        heartMeter += value;
        if (100 <= heartMeter)
        {
            heartMeter = 0;
            if (HeartMeterMaxEvent != null)
            {
                SoundManager.PlaySE("heart_get");
                HeartMeterMaxEvent();
            }
        }
        imgHeartMeter.fillAmount = heartMeter / 100f;
    }
}
