/*
 * Runs the shop menu: tabs choose an item type, the matching rows of the Items table are built
 * into the grid, and the detail popup buys an item with money or diamonds. A purchase puts the
 * item's appeal points into SystemManager.SurplusAppealPoint. After the confirmation dialog,
 * PurchaseCompletion spends that surplus one level at a time. For each level threshold it reaches,
 * AnimationMeter fills the meter, the points are saved, the level-up illustration plays and
 * PurchaseCompletion runs again. When no threshold is reached, PurchaseFinished adds what is left,
 * refreshes the meter and header, and lets CheckLevelUP show the level-up dialog. _state holds the
 * current ItemType, and tab index i matches type value i + 1.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using Utilities;
using Google2u;

public class ShoppingItems : PopupMenuBase {
	[Header("Scroll")]
	public List<ShoppingItemRow> togglePrefabs = null;
	public List<Sprite> toggleOnImages = new List<Sprite>();
	public List<Sprite> toggleOffImages = new List<Sprite>();
	public List<Toggle> toggleTabs = new List<Toggle>();
	/// <summary>
	/// Grid cell size for each tab, applied to the GridLayoutGroup of contentsParent when that tab
	/// is shown.
	/// </summary>
	public List<Vector2> toggleGridSize = new List<Vector2>();
	/// <summary>
	/// Indexed by (int)_state - 1 like the other per-tab lists, so entries follow tab order; the
	/// third tab has no description.
	/// </summary>
	private List<string> toggleDescriptions = new List<string>() {
		Google2uStringLocalize.GetLocalize(Languages.rowIds.CharmLevelUpItem),
		Google2uStringLocalize.GetLocalize(Languages.rowIds.PrivilegeCardItem),
		string.Empty
	};

	[Header("Special")]
	public Image imgHeartBadge;
	public Text txtHeartBadge;
	public Text txtDescriptionSP;

	[Header("Appeal")]
	public Text txtAppealLevel;
	public Text txtAppealMeter;
	public Image imgAppealMeter;
	private static Color colorYellow = new Color(1.0f, 0.90f, 0f);

	[Header("Detail")]
	public Text txtMoney;
	public Text txtDescription;
	public ShoppingItemDetail itemDetail;

	/// <summary>
	/// Current item type; every per-tab list is indexed by its value minus one.
	/// </summary>
	private ItemType _state = ItemType.Free;
	/// <summary>
	/// If the tab switch made in Start reaches OnClickChange, this flag keeps that switch silent;
	/// OnClickChange clears it either way.
	/// </summary>
	private bool isLevelMaxChanging = false;

	void Start() {
		itemDetail.Closed = Show;
		// Money purchases use PurchaseItem with its default isMoney = true; during the AppealUping
		// tutorial scene the tutorial also advances, and its spotlight and dark overlay are
		// removed.
		itemDetail.Selected = (Google2u.ItemsRow item) => {
			PurchaseItem(item);

			// 課金
			if (TutorialManager.GetScene() == TutorialManager.Scene.AppealUping) {
				TutorialManager.NextScene();
				DefaultUI.ResetSpotlightUI();
				DefaultUI.SetActiveBlack(false);
			}
		};
		// Diamond purchases pass isMoney = false.
		itemDetail.DiaSelected = (Google2u.ItemsRow item) => {
			PurchaseItem(item, false);
		};

		// ボーナス解除
		if (SystemManager.SaveData.AppealLevel == 10) {
			// At appeal level 10 the second tab is selected at start.
			isLevelMaxChanging = true;
			toggleTabs[1].isOn = true;
		}
	}

	protected override void ShowMenu() {
		base.ShowMenu();
		UpdateAppeal();
		ChangeItems();
	}

	/// <summary>
	/// Points are measured from the current level's threshold. With thresholds 100 and 300 and 250
	/// saved points, the meter reads 150 of 200 and its right anchor is 0.75.
	/// </summary>
	public void UpdateAppeal() {
		// 現在のレベル情報
		LevelsRow currentLevel = SystemManager.SaveData.CurrentLevel();
		// 次のレベルがあるか？
		LevelsRow nextLevelRow = Levels.Instance.Rows.Find(lv => lv._LevelID == currentLevel._LevelID + 1);
		if (nextLevelRow != null) {
			// 次のレベルゲージ
			int currentAppealPoint = SystemManager.SaveData.AppealPoint - currentLevel._AppealPoint;
			int nextAppealPoint = nextLevelRow._AppealPoint - currentLevel._AppealPoint;

			txtAppealLevel.text = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.StatusCharmLevelMax), currentLevel._LevelID);
			txtAppealMeter.text = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.StatusNextLevel), currentAppealPoint.ToString("#,0"), nextAppealPoint.ToString("#,0"));

			float percent = (float)currentAppealPoint / (float)nextAppealPoint;
			// The fill width comes only from anchorMax.x; anchoredPosition is zeroed so no offset
			// changes it.
			imgAppealMeter.rectTransform.anchorMax = new Vector2(percent, 1f);
			imgAppealMeter.rectTransform.anchoredPosition = Vector2.zero;
		} else {
			// With no next level row, the level is shown as 10, the meter is full and the total
			// points are shown instead of progress.
			txtAppealLevel.text = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.StatusCharmLevelMax), 10);
			txtAppealMeter.text = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.StatusCharmScore), SystemManager.SaveData.AppealPoint.ToString("#,0"));

			imgAppealMeter.rectTransform.anchorMax = Vector2.one;
			imgAppealMeter.rectTransform.anchoredPosition = Vector2.zero;
		}
	}

	public void OnClickChange(Toggle toggle) {
		if (!isLevelMaxChanging) {
			SoundManager.PlaySE("system_ok");
		}
		isLevelMaxChanging = false;

		// The tab's position in toggleTabs gives the item type as index + 1; Show then refreshes
		// the view.
		int changeId = toggleTabs.IndexOf(toggle);
		_state = (ItemType)(changeId + 1);
		Show();
	}

	private void UpdateMoneyText() {
		string str = Google2uStringLocalize.GetLocalize(Languages.rowIds.MoneyAtHand) + "  "
			+ SystemManager.SaveData.Money.ToString("#,0") + Google2uStringLocalize.GetLocalize(Languages.rowIds.Yen);
		// Money is always listed; the diamond count is added on every tab except Free.
		if (_state != ItemType.Free) {
			str += " / ";
			str += Google2uStringLocalize.GetLocalize(Languages.rowIds.DiamondAtHand) + "  "
				+ SystemManager.SaveData.Dia.ToString("#,0") + Google2uStringLocalize.GetLocalize(Languages.rowIds.Piece);
		}
		txtMoney.text = str;
	}

	/// <summary>
	/// Reads the count of new special items from PlayerPrefs, writes it to the badge and returns
	/// whether the badge should show. Viewing the Special tab resets the stored count to 0, but the
	/// badge still shows on this visit.
	/// </summary>
	private bool CheckHeartBadgeCount() {
		int count = PlayerPrefs.GetInt("PrefKey.SPItemCount", 0);
		if (count > 0) {
			txtHeartBadge.text = count.ToString("D");
			if (_state == ItemType.Special) {
				PlayerPrefs.SetInt("PrefKey.SPItemCount", 0);
			}
			return true;
		} else {
			return false;
		}
	}

	// レベルアップ、追加コンテンツ、特別アイテムを切り替え時
	private void ChangeItems() {
		UpdateMoneyText();
		// Prefabs, sprites, grid sizes and descriptions are all indexed by this, so each list
		// needs one entry per tab.
		int changeId = (int)_state - 1;

		// 説明文
		txtDescription.text = toggleDescriptions[changeId];

		// タブの表示を入れ替え
		foreach (Toggle toggle in toggleTabs) {
			int id = toggleTabs.IndexOf(toggle);
			// The selected tab gets its "on" sprite and a yellow label; every other tab gets its
			// "off" sprite and a white label.
			toggle.GetComponent<Image>().sprite = (id == changeId) ? toggleOnImages[id] : toggleOffImages[id];
			toggle.GetComponentInChildren<Text>().color = (id == changeId) ? colorYellow : Color.white;
		}

		// 装飾
		txtDescriptionSP.gameObject.SetActive(_state == ItemType.Special);
		imgHeartBadge.gameObject.SetActive(CheckHeartBadgeCount());

		contentsParent.GetComponent<GridLayoutGroup>().cellSize = toggleGridSize[changeId];

		// Creates one element from the tab's prefab for each Items row whose _Type equals the
		// current type, named by its item ID and placed under contentsParent; tapping an element
		// opens the detail popup for that item.
		Items.Instance.Rows.FindAll(item => item._Type == (int)_state).ForEach(item => {
			var shopElement = Instantiate(togglePrefabs[changeId]);
			shopElement.Item = item;
			shopElement.name = string.Empty + item._ItemID;
			shopElement.GetComponent<RectTransform>().SetParent(contentsParent.GetComponent<RectTransform>());
			shopElement.transform.localScale = Vector3.one;
			shopElement.transform.localPosition = Vector3.zero;
			shopElement.selected = itemDetail.ShowWithItem;
		});
	}

	/// <summary>
	/// 商品を購入を行なう
	/// </summary>
	/// <param name="item">購入する商品</param>
	/// <param name="isMoney">true:小切手支払い false:ダイヤ支払い</param>
	void PurchaseItem(ItemsRow item, bool isMoney = true) {
		// お金、ダイヤを使いアイテムを取得
		string iconMessage = string.Empty;
		// Money payment subtracts _GameMoney and records the purchase in save data; diamond
		// payment subtracts _PurchaseMoney from Dia.
		if (isMoney) {
			SystemManager.SaveData.Money -= item._GameMoney;
			SystemManager.SaveData.PurchaseItem(item);
		} else {
			SystemManager.SaveData.Dia -= item._PurchaseMoney;
		}
		// イラスト解放演出
		if (item._PurchaseMoney > 0) {
			// 対象イラスト情報
			IllustsRow illustRow = Illusts.Instance.Rows.Find(row => row._Item == item._ItemID);
			// An item with a diamond price is tied to an illustration whose _Item matches its ID.
			// If that illustration is still closed, it becomes New, the dialog gains an album
			// note, and its ID is kept for PurchaseFinished.
			if (illustRow.State() == IllustState.Closed) {
				SystemManager.SaveData.UnlockIllust(illustRow._IllustsID, IllustState.New);
				iconMessage = "\n" + Google2uStringLocalize.GetLocalize(Languages.rowIds.OpenAlbumScreen);
				SpecialEventItemID = illustRow._IllustsID;
			}
		}
		// ボタン状態を更新
		UpdateMoneyText();
		itemDetail.ShowWithItem(item);

		// 魅力をポイントを加算
		SystemManager.SurplusAppealPoint = item._AppealPoint;

		// 購入完了ダイアログ
		DefaultDialog dialog = DefaultDialog.Instantiate(DialogStyle.OK, Google2uStringLocalize.GetLocalize(Languages.rowIds.Purchased) + iconMessage);
		// The item's appeal points wait in SurplusAppealPoint until the player confirms this
		// dialog, which starts PurchaseCompletion.
		dialog.SetButtonYes(string.Empty, delegate() {
			PurchaseCompletion();
		});
		dialog.Show();
	}

	/// <summary>
	/// レベルアップの確認
	/// </summary>
	private void CheckLevelUP() {
		// Builds the level-up dialog, whose Yes closes the menus and opens chat.
		Action ShowDialog = delegate() {
			DefaultDialog dialog = DefaultDialog.Instantiate(DialogStyle.OK,
				"<size=54>" + Google2uStringLocalize.GetLocalize(Languages.rowIds.CharmLevelUp)
				+ "</size><size=48>" + "\n" + Google2uStringLocalize.GetLocalize(Languages.rowIds.OpenChatScreen) + "</size>");
			dialog.SetButtonYes(Google2uStringLocalize.GetLocalize(Languages.rowIds.Yes), delegate() {
				DefaultUI.CloseMenus();
				DefaultUI.ShowChat();
			});
			dialog.Show();
		};

		// Acts only while the flag set by PurchaseCompletion is on, and clears it first; the
		// character goes back to its normal animation unless a character change is pending.
		if (SystemManager.IsLevelUP) {
			SystemManager.IsLevelUP = false;
			if (!GameLogic.Instance().IsCharacterChangeWait) {
				GameLogic.Instance().animeCharacter.state.SetAnimation(0, SystemManager.SaveData.PlayerAnimation(RuiAnimeState.Normal), true);
			}

			// 誕生日演出
			if (SystemManager.SpecialEventCheck(SystemManager.SpecialEvent.Birthday) != SystemManager.SpecialEvent.Noting) {
				// The birthday effect plays first, and the dialog opens when it finishes.
				DefaultUI.ShowSpecialEffect(SystemManager.SpecialEvent.Birthday, null, delegate() {
					ShowDialog();
				});
			} else if (TutorialManager.GetScene() == TutorialManager.Scene.AppealUped) {
				// In the AppealUped tutorial scene the tutorial is shown instead of the dialog.
				GameLogic.Instance().ShowTutorial();
			} else {
				ShowDialog();
			}
		}
	}

	/// <summary>
	/// Illustration ID unlocked by the latest purchase, or 0 for none; PurchaseFinished records it
	/// in LineData and resets it.
	/// </summary>
	int SpecialEventItemID;
	/// <summary>
	/// 購入後の処理
	/// </summary>
	private void PurchaseCompletion() {
		// ポイントと次レベル
		LevelsRow currentLevel = SystemManager.SaveData.CurrentLevel();
		LevelsRow nextLevelRow = Levels.Instance.Rows.Find(lv => lv._LevelID == currentLevel._LevelID + 1);

		if (nextLevelRow != null) {
			int currentAppealPoint = SystemManager.SaveData.AppealPoint - currentLevel._AppealPoint;
			int nextAppealPoint = nextLevelRow._AppealPoint - currentLevel._AppealPoint;

			// Example with thresholds 100, 300 and 600, 250 saved points and a surplus of 400.
			// First pass: 150 of 200, so 50 are added, the surplus becomes 350 and the level-up
			// illustration plays. Second pass: 0 of 300, so 300 are added and 50 remain. The next
			// pass stops at the top level or below the next threshold.
			if (nextAppealPoint <= currentAppealPoint + SystemManager.SurplusAppealPoint) {
				int addAppealPoint = nextAppealPoint - currentAppealPoint;
				StartCoroutine(AnimationMeter(addAppealPoint, delegate() {
					// Points are saved only after the meter animation ends.
					SystemManager.SaveData.AddAppealPoint(addAppealPoint);
					SystemManager.SurplusAppealPoint -= addAppealPoint;
					SystemManager.SaveData.UnlockCurrentLevelIllust();
					UpdateAppeal();
					// Stores the new level ID under "Level" in LineData and refreshes the badge.
					SystemManager.SaveData.LineData.SetItem("Level", SystemManager.SaveData.CurrentLevel()._LevelID);
					GameLogic.Instance().UpdateLineBadge();

					SystemManager.IsLevelUP = true;
					SoundManager.PlaySE("level_up");
					// (急遽変更: NS-26681)レベルアップイベント表示
					DefaultUI.ShowIllustAnimation(ShowIllust.Style.LevelUp, PurchaseCompletion);
				}));
			} else {
				// The surplus falls short of the next threshold, so the meter animates by the
				// whole surplus and PurchaseFinished saves it.
				StartCoroutine(AnimationMeter(SystemManager.SurplusAppealPoint, PurchaseFinished));
			}
		} else {
			// At the top level no meter is animated; PurchaseFinished adds the surplus directly.
			PurchaseFinished();
		}
	}

	// 購入完了
	private void PurchaseFinished() {
		// 購入時とレベルMAX到達時のための加算
		SystemManager.SaveData.AddAppealPoint(SystemManager.SurplusAppealPoint);
		// Clearing the surplus keeps a later purchase from adding these points a second time.
		SystemManager.SurplusAppealPoint = 0;
		UpdateAppeal();
		// The dialog appears only if a level threshold was crossed during this purchase.
		CheckLevelUP();

		// ヘッダーキャラクター表示を更新
		GameLogic.Instance().header.UpdateState();

		// アイテムアイコンの表示
		if (SpecialEventItemID != 0) {
			// Illustration IDs below 24 are stored under "Items" in LineData and all others under
			// "Special"; the ID is reset afterwards so it is recorded only once.
			string category = SpecialEventItemID < 24 ? "Items" : "Special";
			SystemManager.SaveData.LineData.SetItem(category, SpecialEventItemID);
			GameLogic.Instance().UpdateLineBadge();
			SpecialEventItemID = 0;
		}
	}

	/// <summary>
	/// Over about one second of frames, counts the meter text and fill up from the current in-level
	/// points by addPoint, then shows the final value and calls completion. For example, 150 of 200
	/// with addPoint 50 moves the fill from 0.75 to about 1.0. Save data is not changed here.
	/// </summary>
	IEnumerator AnimationMeter(int addPoint = 0, VoidDelegate completion = null) {
		if (addPoint != 0) {
			// ポイントと次レベル
			LevelsRow currentLevel = SystemManager.SaveData.CurrentLevel();
			LevelsRow nextLevelRow = Levels.Instance.Rows.Find(lv => lv._LevelID == currentLevel._LevelID + 1);
			int currentAppealPoint = SystemManager.SaveData.AppealPoint - currentLevel._AppealPoint;
			int nextAppealPoint = nextLevelRow._AppealPoint - currentLevel._AppealPoint;
			float finishPoint = currentAppealPoint + addPoint;

			// Disabling the menu canvas raycaster blocks taps during the animation; it is enabled
			// again at the end.
			DefaultUI.MenuCanvas.GetComponent<GraphicRaycaster>().enabled = false;
			float timeCount = 0;
			while (timeCount < 1f) {
				timeCount += Time.deltaTime;
				float meterPoint = currentAppealPoint + addPoint * timeCount;

				txtAppealMeter.text = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.StatusNextLevel), meterPoint.ToString("#,0"), nextAppealPoint.ToString("#,0"));

				float percent = meterPoint / nextAppealPoint;
				imgAppealMeter.rectTransform.anchorMax = new Vector2(percent, 1f);
				imgAppealMeter.rectTransform.anchoredPosition = Vector2.zero;
				yield return new WaitForEndOfFrame();
			}
			txtAppealMeter.text = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.StatusNextLevel), finishPoint.ToString("#,0"), nextAppealPoint.ToString("#,0"));
			DefaultUI.MenuCanvas.GetComponent<GraphicRaycaster>().enabled = true;
		}

		// completion also runs when addPoint is 0 and no animation plays.
		if (completion != null) {
			completion();
		}
		yield return new WaitForEndOfFrame();
	}
}
