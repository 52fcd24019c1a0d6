/*
 * A single chat message row that changes its visible frame and content to match the row assigned
 * to it. Assigning Line picks an image, stamp or text display from the message type and loads
 * sprites from asset bundles in callbacks. Assigning EventLine fills the text and, for sent lines,
 * the customer icon. A tap on the illustration passes the stored line to Selected, but only once
 * the tutorial has finished.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes; //ObscuredText用
using Google2u;
using Utilities;

/// <summary>
/// メッセージ１行分
/// </summary>
public class ChatItemsRow : MonoBehaviour {
	public GameObject frameMessage;
	public Image imgIcon;
	public Text txtChat;

	public GameObject frameIllust;
	public Image imgIllust;

	public GameObject frameStamp;
	public Image imgStamp;

	//タップされた
	public LinesDelegate Selected;

	/// <summary>
	/// _line is kept because the asset-bundle callbacks read it later and OnClickIllust passes it
	/// to Selected.
	/// </summary>
	private LinesRow _line;
	public LinesRow Line {
		set {
			_line = value;
			// Only Image and Stamp switch the three frames. Reply and Send set text only, so frame
			// visibility stays as it was before, and unknown types change nothing.
			switch(_line._MessageType)
			{
			case "Image":
				frameIllust.SetActive(true);
				frameMessage.SetActive(false);
				frameStamp.SetActive(false);
				AssetBundles.AssetBundleManager.LoadingAssetBundle("sprites/illusts", (AssetBundle assetBundle) => {
					imgIllust.sprite = assetBundle.LoadAsset<Sprite>("ID_" + _line._MessageValue + ".png");
				});
				break;

			case "Reply":
				txtChat.text = Google2uStringLocalize.MessageValue(_line);
				break;
				
			case "Send":
				// Sent messages replace the <name> placeholder with the saved user name.
				txtChat.text = Google2uStringLocalize.MessageValue(_line).Replace("<name>", SystemManager.SaveData.UserName);
				break;
				
			case "Stamp":
				frameStamp.SetActive(true);
				frameMessage.SetActive(false);
				frameIllust.SetActive(false);
				AssetBundles.AssetBundleManager.LoadingAssetBundle("sprites/stamps", (AssetBundle assetBundle) => {
					// The numeric value is zero-padded to two digits, so 7 loads 07.png and 12
					// loads 12.png.
					string id = int.Parse(_line._MessageValue).ToString("D2");
					imgStamp.sprite = assetBundle.LoadAsset<Sprite>(id + ".png");
				});
				break;
			}
		}
	}

	private EventLinesRow _eventLine;
	public EventLinesRow EventLine {
		set {
			_eventLine = value;
			switch(_eventLine._Type)
			{
			case "Reply":
				txtChat.text = Google2uStringLocalize.Value(_eventLine);
				break;
				
			case "Send":
				txtChat.text = Google2uStringLocalize.Value(_eventLine);
				CustomersRow customer = Customers.Instance.GetRow("ID_" + _eventLine._CustomerID);
				AssetBundles.AssetBundleManager.LoadingAssetBundle("sprites/customers", (AssetBundle assetBundle) => {
					imgIcon.sprite = assetBundle.LoadAsset<Sprite>(customer._Object + ".png");
				});
				break;
			}
		}
	}

	//押下時の挙動
	public void OnClickIllust()
	{
		if(TutorialManager.IsFinished()){
			SoundManager.PlaySE("system_ok");
			if (Selected != null)
			{
				Selected(_line);
			}
		}
	}

	//押下時の挙動
	public void OnClickStamp()
	{
		if(TutorialManager.IsFinished()){
			SoundManager.PlaySE("system_ok");
			Application.OpenURL("https://line.me/S/sticker/1275209");
		}
	}
}
