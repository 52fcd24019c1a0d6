/*
 * Shows one text ad per call, rotating through the TextADs rows for the current OS and keeping the
 * position in PlayerPrefs. The panel fills the menu canvas and opens the ad's URL when tapped. Its
 * checkbox toggles a setting that is passed to SystemManager.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Google2u;
using Utilities;

public class TextADPanel : MonoBehaviour {
	public Text txtValue;
	public Image imgCheckbox;
	public Text txtCheckbox;

	private Color ColorOn = new Color(1.0f, 0.9098039216f, 0.0f, 1.0f);
	private Color ColorOff = new Color(0.5019607866f, 0.5019607866f, 0.5019607866f, 1f);

	private bool isOnCheck = false;
	private string url;

	public System.Action Close;

	public void Show() {
		this.GetComponent<RectTransform>().SetParent(DefaultUI.MenuCanvas.gameObject.transform);
		this.transform.localScale = Vector3.one;
		this.transform.localPosition = Vector3.zero;
		this.GetComponent<RectTransform>().sizeDelta = Vector2.zero;

		int index = PlayerPrefs.GetInt("PrefKey.TextADIndex", 0);
		List<TextADsRow> textADs = TextADs.Instance.Rows.FindAll(row => row._OS == Platform.OS);
		// The list must be non-empty. A stored index beyond the list, say after the table shrinks,
		// starts the rotation over.
		if (index >= textADs.Count) index = 0;
		var todayTextAD = textADs[index];
		txtValue.text = todayTextAD._Value;
		url = todayTextAD._URL;

		// Advances the stored index and wraps to 0 after the last row; with 3 rows, successive
		// shows go 0, 1, 2, 0.
		if (index < textADs.Count - 1) {
			PlayerPrefs.SetInt("PrefKey.TextADIndex", index + 1);
		} else {
			PlayerPrefs.SetInt("PrefKey.TextADIndex", 0);
		}
	}

	public void OnClickClose() {
		SoundManager.PlaySE("system_cancel");
		// Close runs before the panel is destroyed.
		if (Close != null) Close();
		DestroyObject(this.gameObject);
	}

	public void OnClickCheckBox() {
		// isOnCheck starts false for each new panel; each tap flips it, recolors the checkbox and
		// passes the new state to SetTextADCheck.
		isOnCheck = !isOnCheck;
		SoundManager.PlaySE(isOnCheck ? "system_ok" : "system_cancel");

		txtCheckbox.color = (isOnCheck ? ColorOn : ColorOff);
		imgCheckbox.color = (isOnCheck ? ColorOn : ColorOff);
		SystemManager.SetTextADCheck(isOnCheck);
	}

	public void OnClickShowAD() {
		SoundManager.PlaySE("system_ok");
		Application.OpenURL(url);
	}
}
