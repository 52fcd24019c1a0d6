/*
 * Shares text, a link and, for some targets, an image through social apps. The text and link start
 * as localized tutorial messages and a configured share URL, and callers can replace them or the
 * image through the properties; ShareTextureURL downloads an image into the same field. Twitter
 * and Facebook clicks first take a capture when TakeCaptureName is set, then call Share. Share
 * picks an Android share intent, a LINE URL or another share call by type, then reports to
 * ShareCompletion.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;
using static Google2u.Languages;
using WWWKit;
using Utilities;

public class ShareItems : MonoBehaviour
{
    public Button btnTwitter;
    public Button btnFacebook;
    public Button btnLINE;
    public Texture2D sharePic;

    public ShareDelegate ShareCompletion;

    /// <summary>
    /// As a field initializer this runs when the object is created, so the text uses the language
    /// active at that moment.
    /// </summary>
    private string shareText = Google2uStringLocalize.GetLocalize(rowIds.TutorialRuiMessage1) + "\n" + Google2uStringLocalize.GetLocalize(rowIds.TutorialRuiMessage2);
    private string shareURL = PlayerSettingsValue.URL_SHARE;
    private Texture2D shareTexture;
    private ShareType type;

    public string TakeCaptureName = string.Empty;

    public string ShareText
    {
        get { return shareText; }
        set { shareText = value; }
    }

    public string ShareURL
    {
        get { return shareURL; }
        set { shareURL = value; }
    }

    public Texture2D ShareTexture
    {
        get { return shareTexture; }
        set { shareTexture = value; }
    }

    /// <summary>
    /// Write-only: setting it starts a download with a 120-second timeout, and the texture replaces
    /// shareTexture only when the response arrives. A share made before then uses the earlier
    /// texture, or text alone.
    /// </summary>
    public string ShareTextureURL
    {
        set
        {
            WWWClient www = new WWWClient(this, value);
            www.Timeout = 120f;
            www.OnDone = (response) =>
            {
                shareTexture = response.texture;
            };
            www.Request();
        }
    }

    public void OnClickShareTwitter()
    {
        SoundManager.PlaySE("system_ok");

        // With a capture name set, sharing waits for the capture callback and shares that image;
        // otherwise the current shareTexture is used.
        if (TakeCaptureName != string.Empty)
        {
            SystemManager.TakeCapture(TakeCaptureName, (tex) => {                
                shareTexture = tex;
                Share(ShareType.Twitter);
            });
        }
        else
        {
            Share(ShareType.Twitter);
        }
    }

    public void OnClickShareFacebook()
    {
        SoundManager.PlaySE("system_ok");

        if (TakeCaptureName != string.Empty)
        {
            SystemManager.TakeCapture(TakeCaptureName, (tex) => {
                shareTexture = tex;
                Share(ShareType.Facebook);
            });
        }
        else
        {
            Share(ShareType.Facebook);
        }
    }

    public void OnClickShareLine()
    {
        SoundManager.PlaySE("system_ok");

        // LINE sharing takes no capture and sends no image; only the text and link go into the
        // URL.
        Share(ShareType.LINE);
    }

    public void OnClickShareWelletec()
    {
        SoundManager.PlaySE("system_ok");

        Share(ShareType.Welletec8);
    }

    private void Share(ShareType type)
    {
        // アプリ名
        string appName = Google2uStringLocalize.GetLocalize(rowIds.AppNameLong);

        this.type = type;

        switch (type)
        {
            case ShareType.Twitter:
                // Without a texture, the overload that takes only text is used.
                if (shareTexture != null)
                {
                    AndroidSocialGate.StartShareIntent(appName, shareText, shareTexture, "twi");
                }else{
                    AndroidSocialGate.StartShareIntent(appName, shareText, "twi");
                }

                break;

            case ShareType.Facebook:
                if (shareTexture != null)
                {
                    AndroidSocialGate.StartShareIntent(appName, shareText, shareTexture, "facebook.katana");
                }else{
                    AndroidSocialGate.StartShareIntent(appName, shareText, "facebook.katana");
                }
                break;

            case ShareType.LINE:
                // Text and link are joined by a newline and URL-escaped as one value, so spaces,
                // newlines and & keep their meaning inside the query.
                string lineURL = "http://line.me/R/msg/text/?" + WWW.EscapeURL(shareText + "\n" + shareURL);
                Application.OpenURL(lineURL);
                break;

            case ShareType.Welletec8:
                Welletec8CoreModel.shareApplication(shareText, shareURL, sharePic);
                break;
        }

        // Reports success as soon as the share call returns, without waiting for the external app;
        // the flag passed here is always true.
        if (ShareCompletion != null) ShareCompletion(true, this.type);
    }
}
