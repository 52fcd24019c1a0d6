/*
 * Runs the settings popup. ShowMenu fills the version label, the saved user name and the on/off
 * state of sound effects and music, and hooks the share panel's completion callback. The button
 * handlers toggle sound or music and redraw the matching button, save a non-empty edited name, or
 * open external pages, the news display and mail.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;
using static Google2u.Languages;
using AssetBundles;
using Utilities;

public class Settings : PopupMenuBase
{
    public Text txtVersion;
    public InputField inputName;
    public Button btnSE;
    public Button btnBGM;
    public Button btnContactUs;
    public ShareItems shareItems;
    public WebViewPanel WebViewPanelPrefab;
    public SQBanners BannersItemPrefab;

    protected override void ShowMenu()
    {
        base.ShowMenu();

        txtVersion.text = Google2uStringLocalize.GetLocalize(rowIds.Version)+ " " + PlayerSettingsValue.BUNDLE_VERSION;

        inputName.text = SystemManager.SaveData.UserName;
        // A button shows white and "ON" when its sound is on, gray and "OFF" when off; OnClickSE
        // and OnClickBGM repeat this after each toggle.
        btnSE.GetComponent<Image>().color = SoundManager.IsSoundOn() ? Color.white : Color.gray;
        btnSE.GetComponentInChildren<Text>().text = SoundManager.IsSoundOn() ? "ON" : "OFF";

        btnBGM.GetComponent<Image>().color = SoundManager.IsBGMOn() ? Color.white : Color.gray;
        btnBGM.GetComponentInChildren<Text>().text = SoundManager.IsBGMOn() ? "ON" : "OFF";

        // Share delegate.
        shareItems.ShareCompletion = ShareCompletion;
    }

    private void ShareCompletion(bool isSucceeded, ShareType type)
    {
    }

    public void OnClickTweet()
    {
        SoundManager.PlaySE("system_ok");

        Application.OpenURL("https://weibo.com/example_official");
    }

    public void OnClickWhatsNew()
    {
        SoundManager.PlaySE("system_ok");

        DefaultUI.ShowPR(null, true);
    }

    public void OnClickInputDone()
    {
        SoundManager.PlaySE("system_ok");

        // An empty entry is not saved: the saved name is put back into the field. Any other text
        // is saved and confirmed in an OK dialog.
        if (inputName.text != string.Empty)
        {
            SystemManager.SaveData.UserName = inputName.text;
            DefaultDialog.Instantiate(DialogStyle.OK,Google2uStringLocalize.GetLocalize(rowIds.NameChanged)).Show();
        }
        else
        {
            inputName.text = SystemManager.SaveData.UserName;
        }
    }

    public void OnClickSE()
    {
        // The toggle comes first, so the sound played and the button drawn below reflect the new
        // state.
        SoundManager.SwitchSound();
        SoundManager.PlaySE(SoundManager.IsSoundOn() ? "system_ok" : "system_cancel");
        btnSE.GetComponent<Image>().color = SoundManager.IsSoundOn() ? Color.white : Color.gray;
        btnSE.GetComponentInChildren<Text>().text = SoundManager.IsSoundOn() ? "ON" : "OFF";
    }

    public void OnClickBGM()
    {
        SoundManager.SwitchBGM();
        SoundManager.PlaySE(SoundManager.IsSoundOn() ? "system_ok" : "system_cancel");
        btnBGM.GetComponent<Image>().color = SoundManager.IsBGMOn() ? Color.white : Color.gray;
        btnBGM.GetComponentInChildren<Text>().text = SoundManager.IsBGMOn() ? "ON" : "OFF";

        // Turning music on first tries to resume the earlier track; if ReStartBGM returns false,
        // the "table" track is started with the argument 0.9 instead.
        if (SoundManager.IsBGMOn())
        {
            if (!SoundManager.ReStartBGM())
            {
                SoundManager.PlayBGM("table", 0.9f);
            }
        }
        else
        {
            SoundManager.StopBGM();
        }
    }

    public void OnClickHowToUse()
    {
        Application.OpenURL("https://howtoplay.example/play2.html");
    }

    public void OnClickContactUs()
    {
        SoundManager.PlaySE("system_ok");

        SystemManager.SendMail();
    }
}
