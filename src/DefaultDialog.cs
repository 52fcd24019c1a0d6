/*
 * A reusable modal dialog whose buttons and sections depend on a DialogStyle. Instantiate creates
 * it from the DialogManager prefab and applies the style and title, and callers then add handlers
 * with SetButtonYes, SetButtonNo or SetButtonEvent and call Show. Show hands the object to
 * DialogManager and scales the frame in. Dismiss disables the yes and no buttons and scales the
 * frame out, and the tween's completion calls ShowFinished, which removes the dialog only if it
 * was not shown again in the meantime.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Google2u;
using Utilities;

public class DefaultDialog : MonoBehaviour {

	[Header("Commons")]
	public DialogStyle dialogStyle = DialogStyle.YesNo;
	public Image imgBackground;
	public GameObject dialogFrame;
	public Text txtTitle;

	[Header("Type: Buttons")]
	public GameObject YesNoButton;
	public Button btnYes;
	public Text txtYes;
	public Button btnNo;
	public Text txtNo;

	[Header("Type: Share")]
	public ShareItems shareItems;

	[Header("Type: Event")]
	public Button btnEvents;
	public Text txtEvents;

	/// <summary>
	/// Show sets isShowing and Dismiss clears it. ShowFinished checks it so that a Show during the
	/// closing tween keeps the dialog open.
	/// </summary>
	private bool isShowing;

	public ShareDelegate ShareCompletion {
		get{
			return shareItems.ShareCompletion;
		}
		set{
			// The setter wraps the given callback so the dialog dismisses itself after each share
			// completes. The getter returns this wrapper, not the delegate that was passed in.
			shareItems.ShareCompletion = (isSucceeded, type) => {
				value(isSucceeded, type);
				Dismiss();
			};
		}
	}

	/// <summary>
	/// Creates the instance.
	/// </summary>
	/// <returns>The instance.</returns>
	/// <param name="style">Style.</param>
	/// <param name="title">Title.</param>
	public static DefaultDialog Instantiate(DialogStyle style = DialogStyle.YesNo, string title = ""){
		GameObject dialog = Instantiate(DialogManager.DefaultDialogPrefab());
		DefaultDialog defaultDialog = dialog.GetComponent<DefaultDialog>();
		defaultDialog.SetStyle(style);
		defaultDialog.txtTitle.text = title;
		return defaultDialog;
	}
	/// <summary>
	/// Sets the style.
	/// </summary>
	/// <param name="style">Style.</param>
	public void SetStyle(DialogStyle style)
	{
		dialogStyle = style;
		//ローカライズしている
		txtYes.text = Google2uStringLocalize.GetLocalize(Languages.rowIds.Yes);
		// These click sounds are added before any caller handlers, so on each press they play
		// first.
		btnYes.onClick.AddListener (() => SoundManager.PlaySE("system_ok"));
		txtNo.text = Google2uStringLocalize.GetLocalize(Languages.rowIds.No);
		btnNo.onClick.AddListener (() => SoundManager.PlaySE("system_cancel"));

		switch(style)
		{
		case DialogStyle.YesNo:
			YesNoButton.SetActive(true);
			shareItems.gameObject.SetActive(false);
			btnEvents.gameObject.SetActive(false);
			break;
			
		case DialogStyle.OK:
			YesNoButton.SetActive(true);
			// OK and Share reuse the yes/no group but hide No, which leaves one button. Share also
			// relabels that button as Close.
			btnNo.gameObject.SetActive(false);
			shareItems.gameObject.SetActive(false);
			btnEvents.gameObject.SetActive(false);
			break;
			
		case DialogStyle.Share:
			YesNoButton.SetActive(true);
			btnNo.gameObject.SetActive(false);
			shareItems.gameObject.SetActive(true);
			btnEvents.gameObject.SetActive(false);
			txtYes.text = Google2uStringLocalize.GetLocalize(Languages.rowIds.Close);
			break;
			
		case DialogStyle.Events:
			YesNoButton.SetActive(true);
			shareItems.gameObject.SetActive(false);
			btnEvents.gameObject.SetActive(true);
			btnEvents.onClick.AddListener (() => SoundManager.PlaySE("system_ok"));
			break;
			
		default:
			break;
		}
	}

	/// <summary>
	/// Sets the button yes.
	/// </summary>
	/// <param name="text">Text.</param>
	/// <param name="click">Click.</param>
	public void SetButtonYes(string text = "", UnityAction click = null){
		// The default empty text keeps the label that SetStyle set. A click handler, if given, is
		// added after the style's sound listener.
		if (text != string.Empty) txtYes.text = text;
		if (click != null)
			btnYes.onClick.AddListener (click);
	}
	/// <summary>
	/// Sets the button no.
	/// </summary>
	/// <param name="text">Text.</param>
	/// <param name="click">Click.</param>
	public void SetButtonNo(string text = "", UnityAction click = null){
		if (text != string.Empty) txtNo.text = text;
		if(click != null)
			btnNo.onClick.AddListener (click);
	}
	/// <summary>
	/// Sets the button event.
	/// </summary>
	/// <param name="text">Text.</param>
	/// <param name="click">Click.</param>
	public void SetButtonEvent(string text = "", UnityAction click = null){
		if (text != string.Empty) txtEvents.text = text;
		if(click != null)
			btnEvents.onClick.AddListener (click);
	}

	/// <summary>
	/// Show this instance.
	/// </summary>
	public void Show(){
		isShowing = true;
		DialogManager.Show(this.gameObject);
		
		// The frame starts at zero scale and overshoots to full size over half a second with
		// easeOutBack.
		dialogFrame.transform.localScale = Vector3.zero;
		iTween.ScaleTo(dialogFrame, iTween.Hash("scale", Vector3.one, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
	}
	/// <summary>
	/// Dismiss this instance.
	/// </summary>
	public void Dismiss(){
		btnYes.enabled = false;
		btnNo.enabled = false;
		isShowing = false;
		// Disabling any running iTween keeps the opening tween from competing with the closing
		// one.
		if(dialogFrame.GetComponent<iTween>())
			dialogFrame.GetComponent<iTween>().enabled = false;
		iTween.ScaleTo(dialogFrame, iTween.Hash("scale", Vector3.zero, "time", 0.4f, "easetype", iTween.EaseType.easeInQuint, "oncomplete", "ShowFinished", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Shows the finished.
	/// </summary>
	public void ShowFinished(){
		if ( !isShowing )
		{
			DialogManager.Dismiss(this.gameObject);
		}
	}
}
