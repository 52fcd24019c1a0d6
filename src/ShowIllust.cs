/*
 * Shows the full-screen presentation for an illustration unlock, driven by the Style given to
 * Show. Show places the view and loads a sprite from the "sprites/illusts" bundle, named from the
 * style value or, for LevelUp, from the current level's illustration. Most styles first pop up a
 * message. Tapping it (OnClickCloseText) reveals the illustration, either by spinning it in or,
 * for the TargetAmount styles, with the flower animation; Complete adds a flash. The close button
 * is enabled only when a reveal ends; closing slides the frame away, and Completed runs the
 * callback and destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Utilities;
using Google2u;

public class ShowIllust : MonoBehaviour {
	public Text txtOverMessage;
	
	[Header("Style: TargetAmount")]
	public SkeletonAnimation animeFlower;
	public SkeletonAnimation animeFlowerInOut;

	[Header("Style: Birthday")]
	public SkeletonAnimation animeBirthday;

	[Header("Style: Completion")]
	public SkeletonAnimation animeFlash;
	public SkeletonAnimation animeCardComp;

	[Header("Style: LevelUP")]
	public Text txtLevelUpMessage;
	public Image imgLevelUpHeart;

	[Header("Illust")]
	public Button btnIllustClose;
	public GameObject illustFrame;
	public Image imgIllust;

	private System.Action _completed = null;
	private Style _style = Style.LevelUp;

	/// <summary>
	/// Every value except LevelUp doubles as an illustration ID, because Show loads
	/// "ID_&lt;value&gt;.png" for it.
	/// </summary>
	public enum Style {
		LevelUp			= 0,
		BirthDay		= 16,
		TargetAmount_1	= 21,
		TargetAmount_2	= 22,
		Driving			= 17,        ///< ドライブ
		Illumination	= 18,        ///< イルミネーション
		CabaJyou_Rui	= 20,        ///< キャバ嬢ルイ
		Complete		= 23,        ///< 獲得イラスト20枚超え
	}

	/// <summary>
	/// OKをクリック
	/// </summary>
	public void OnClickIllustClose() {
		switch (_style) {
		// LevelUp hides its message and heart before the frame slides away.
		case Style.LevelUp:
			txtLevelUpMessage.gameObject.SetActive(false);
			imgLevelUpHeart.gameObject.SetActive(false);
			break;
		case Style.TargetAmount_1:
		case Style.TargetAmount_2:
			break;
		}

		// Slides the frame up off screen over 0.75 s; iTween then calls Completed on this object
		// by name.
		iTween.MoveTo(illustFrame, iTween.Hash(
						"y", 2000,
						"islocal", true,
						"time", 0.75f,
						"easetype", iTween.EaseType.easeInBack,
						"oncomplete", "Completed",
						"oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// OKをクリック
	/// </summary>
	public void OnClickCloseText() {
		txtOverMessage.gameObject.SetActive(false);
		// The message can be tapped only after OverTextDisplayed. BirthDay and any style not
		// listed spin the illustration in, the TargetAmount styles use the flower animation, and
		// Complete spins and then flashes.
		switch (_style) {
		case Style.BirthDay:
		default:
			ShowIllustRollingAnimation();
			break;
		case Style.TargetAmount_1:
		case Style.TargetAmount_2:
			ShowFlowerInAnimation();
			break;
		case Style.Complete:
			ShowIllustRollingAnimation();
			break;
		}
	}

	/// <summary>
	/// 画面を閉じる
	/// </summary>
	private void Completed() {
		// Runs the callback first; the object is destroyed 0.5 s later.
		if (_completed != null) _completed();
		DestroyObject(this.gameObject, 0.5f);
	}

	/// <summary>
	/// ShowIllustを表示する
	/// </summary>
	/// <param name="style">表示するスタイル</param>
	/// <param name="parent">親のTransform</param>
	/// <param name="completed">Completed.</param>
	public void Show(Style style, Transform parent, System.Action completed) {
		_style = style;
		// The close button and the frame stay off until a reveal animation finishes.
		btnIllustClose.enabled = false;
		illustFrame.SetActive(false);
		_completed = completed;

		// 開始位置設定
		this.GetComponent<RectTransform>().SetParent(parent);
		this.transform.localScale = Vector3.one;
		this.transform.localPosition = Vector3.zero;
		// With zero sizeDelta the rect exactly fills its anchor area in the parent.
		this.GetComponent<RectTransform>().sizeDelta = Vector2.zero;

		switch (_style) {
		case Style.LevelUp:
			AssetBundles.AssetBundleManager.LoadingAssetBundle("sprites/illusts", delegate(AssetBundle assetBundle) {
	            // LevelUp shows the current level's illustration rather than one named by the
	            // style.
	            imgIllust.sprite = assetBundle.LoadAsset<Sprite>("ID_" + SystemManager.SaveData.CurrentLevelIllust()._IllustsID + ".png");
	        });
	        // LevelUp has no reveal step; its text animation closes the screen by itself.
	        StartLevelUPTextAnimation();
			break;

		case Style.BirthDay:
			txtOverMessage.text = Google2uStringLocalize.GetLocalize(Languages.rowIds.ThanksBirthDay);
			GetComponent<Image>().color = Color.black;
			animeBirthday.gameObject.SetActive(true);
			AssetBundles.AssetBundleManager.LoadingAssetBundle("sprites/illusts", delegate(AssetBundle assetBundle) {
				imgIllust.sprite = assetBundle.LoadAsset<Sprite>("ID_" + (int)_style + ".png");
			}); 
			OverTextAnimation();
			break;

		case Style.TargetAmount_1:
			txtOverMessage.text = Google2uStringLocalize.GetLocalize(Languages.rowIds.OneHundredMillion);
			animeFlower.gameObject.SetActive(true);
			AssetBundles.AssetBundleManager.LoadingAssetBundle("sprites/illusts", delegate(AssetBundle assetBundle) {
				imgIllust.sprite = assetBundle.LoadAsset<Sprite>("ID_" + (int)_style + ".png");
			});
			OverTextAnimation();
			break;

		case Style.TargetAmount_2:
			txtOverMessage.text = Google2uStringLocalize.GetLocalize(Languages.rowIds.ThreeHundredMillion);
			animeFlower.gameObject.SetActive(true);
			AssetBundles.AssetBundleManager.LoadingAssetBundle("sprites/illusts", delegate(AssetBundle assetBundle) {
				imgIllust.sprite = assetBundle.LoadAsset<Sprite>("ID_" + (int)_style + ".png");
			});
			OverTextAnimation();
			break;

		case Style.Complete:
			txtOverMessage.text = Google2uStringLocalize.GetLocalize(Languages.rowIds.AllCardCollected);
			GetComponent<Image>().color = Color.black;
			// Complete starts with the illustration tinted black; ShowFlashInAnimation turns it
			// white.
			imgIllust.color = Color.black;
			animeCardComp.gameObject.SetActive(true);
			AssetBundles.AssetBundleManager.LoadingAssetBundle("sprites/illusts", delegate(AssetBundle assetBundle) {
				imgIllust.sprite = assetBundle.LoadAsset<Sprite>("ID_" + (int)_style + ".png");
			}); 
			OverTextAnimation();
			break;

		case Style.CabaJyou_Rui:
			AssetBundles.AssetBundleManager.LoadingAssetBundle("sprites/illusts", delegate(AssetBundle assetBundle) {
				imgIllust.sprite = assetBundle.LoadAsset<Sprite>("ID_" + (int)_style + ".png");
			});
			// This style has no message step and spins the illustration in at once.
			ShowIllustRollingAnimation();
			break;

		default:
			AssetBundles.AssetBundleManager.LoadingAssetBundle("sprites/illusts", delegate(AssetBundle assetBundle) {
				imgIllust.sprite = assetBundle.LoadAsset<Sprite>("ID_" + (int)_style + ".png");
			});
			OverTextAnimation();
			break;
		}
	}

	// レベルアップ
	private void StartLevelUPTextAnimation() {
		txtLevelUpMessage.gameObject.SetActive(true);
		imgLevelUpHeart.gameObject.SetActive(true);
		txtLevelUpMessage.transform.localScale = Vector3.zero;
		// After a 1 s delay the message scales up elastically over 2 s. Its completion calls
		// Completed, so the LevelUp screen closes about 3 s after it starts.
		iTween.ScaleTo(txtLevelUpMessage.gameObject, iTween.Hash(
						"scale", Vector3.one,
						"delay", 1f,
						"time", 2f,
						"easetype", iTween.EaseType.easeOutElastic,
						"oncomplete", "Completed",
						"oncompletetarget", this.gameObject));
		iTween.ShakeScale(imgLevelUpHeart.gameObject, Vector3.one * 0.95f, 1f);
	}

	// テキストが出てくる
	private void OverTextAnimation() {
		txtOverMessage.gameObject.SetActive(true);
		// The message's button stays disabled through the 2 s delay and the 2 s scale-up, until
		// OverTextDisplayed enables it, so an early tap cannot skip ahead.
		txtOverMessage.GetComponent<Button>().enabled = false;
		txtOverMessage.transform.localScale = Vector3.zero;
		iTween.ScaleTo(txtOverMessage.gameObject, iTween.Hash(
						"scale", Vector3.one,
						"delay", 2f,
						"time", 2f,
						"easetype", iTween.EaseType.easeOutElastic,
						"oncomplete", "OverTextDisplayed",
						"oncompletetarget", this.gameObject));
	}

	// 花のアニメを表示しイラストを画面内にフェードする
	private void ShowFlowerInAnimation() {
		// When track 1 ("in") finishes, the frame is shown at rest and track 2 ("out") starts;
		// when track 2 finishes, the close button is enabled. Both handlers listen to the same
		// Complete event and filter by track index.
		Spine.AnimationState.CompleteDelegate IllustDir = delegate(Spine.AnimationState state, int trackIndex, int loopCount) {
			if (trackIndex == 1) {
				illustFrame.SetActive(true);
				illustFrame.transform.localRotation = Quaternion.identity;
				illustFrame.transform.localScale = Vector3.one;
				animeFlowerInOut.state.SetAnimation(2, "out", false);
			}
		};
		Spine.AnimationState.CompleteDelegate OutAnim = delegate(Spine.AnimationState state, int trackIndex, int loopCount) {
			if (trackIndex == 2) {
				btnIllustClose.enabled = true;
			}
		};

		animeFlowerInOut.gameObject.SetActive(true);
		animeFlowerInOut.state.SetAnimation(1, "in", false);
		animeFlowerInOut.state.Complete += IllustDir;
		animeFlowerInOut.state.Complete += OutAnim;
	}

	// フラッシュが出てきてイラストを表示
	private void ShowFlashInAnimation() {
		animeFlash.gameObject.SetActive(true);
		imgIllust.color = Color.white;
		animeFlash.state.SetAnimation(1, "animation", false);
		// Any completion on this animation state enables the close button.
		animeFlash.state.Complete += (state, trackIndex, loopCount) => {
			btnIllustClose.enabled = true;
		};
	}

	private void OverTextDisplayed() {
		txtOverMessage.GetComponent<Button>().enabled = true;
	}

	/// <summary>
	/// イラストを回転させながら表示する
	/// </summary>
	private void ShowIllustRollingAnimation() {
		illustFrame.SetActive(true);
		illustFrame.transform.localScale = Vector3.zero;
		iTween.ValueTo(illustFrame, iTween.Hash(
			"from", 0,
			"to", 1,
			"time", 1.5f,
			"onupdate", "IllustUpdate",
			"onupdatetarget", this.gameObject,
			"easetype", iTween.EaseType.easeInOutExpo,
			"oncomplete", "IllustDisplayed",
			"oncompletetarget", this.gameObject));
	}

	private void IllustUpdate(float value) {
		illustFrame.transform.localScale = Vector3.one * value;
		// The tween value runs from 0 to 1 and scales the frame while turning it up to 1080
		// degrees, three full turns, about the Y axis; at 0.5 the frame is half size and turned
		// 540 degrees.
		illustFrame.transform.localRotation = Quaternion.Euler(0, 1080 * value, 0);
	}

	private void IllustDisplayed() {
		switch (_style) {
		case Style.Complete:
			ShowFlashInAnimation();
			break;
		default:
			// Other styles snap to exact rest values and allow closing; Complete instead hands off
			// to the flash, which enables closing.
			illustFrame.transform.localRotation = Quaternion.identity;
			illustFrame.transform.localScale = Vector3.one;
			btnIllustClose.enabled = true;
			break;
		}
	}
}
