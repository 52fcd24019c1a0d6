/*
 * Shows every shop as a popup list and carries out the remodel purchase. ShowMenu creates one
 * ShopItemRow per Shops row under contentsParent, and clicking a row opens shopItemDetail. Start
 * connects the detail's Selected callback to ShopSelected. ShopSelected checks the appeal level,
 * saves the new shop ID and subtracts the cost. It then shows a dialog whose OK callback refreshes
 * the stage, the header and this list, and runs shop-specific events.
 */
using Google2u;
using Utilities;
using AssetBundles;
using UnityEngine;
using UnityEngine.UI;

public class ShopItems : PopupMenuBase {
	public ShopItemRow shopItemRowPrefab;
	public ShopItemDetail shopItemDetail;

	void Start () {
		// This wiring must be in place before the detail panel reports a choice; Closed gets an
		// empty delegate so closing does nothing extra here.
		shopItemDetail.Selected	= ShopSelected;
		shopItemDetail.Closed 	= delegate() {};
	}
	
	//Show状態にしたときのみ、リストを更新する
	protected override void ShowMenu () {
		base.ShowMenu ();

		//決められたリストアイテムを表示する
		Shops.Instance.Rows.ForEach(delegate(ShopsRow shop) {
			// A new row is created for every shop on each show, so each row's state is computed
			// from the current save data.
			ShopItemRow shopItemRow = Instantiate<ShopItemRow>(shopItemRowPrefab);
			shopItemRow.shop = shop;
			shopItemRow.selected = ShopRowSelected;
			shopItemRow.GetComponent<RectTransform>().SetParent(contentsParent.GetComponent<RectTransform>());	//Instansiate直後は、UIがおかしい
			shopItemRow.transform.localScale = Vector3.one;	//UIの表示更新ができないので、スケール値が1のはずなのに、強制的に入れる
			shopItemRow.transform.localPosition = Vector3.zero;	//UIの表示更新ができないので、Offsetの座標値が1のはずなのに、強制的に入れる
		});
	}

	private void ShopRowSelected(ShopsRow shop) {
		shopItemDetail.ShowWithShop(shop);
	}

	//リストから店が選択された
	private void ShopSelected(ShopsRow shop) {
		// An equal level passes: unlock level 5 with appeal level 5 proceeds, while appeal level 4
		// returns without sound or message.
		if(shop._UnlockLevel > SystemManager.SaveData.AppealLevel) {
			return;
		}

		if(TutorialManager.GetScene() == TutorialManager.Scene.ShopUpgrade) {
			DefaultUI.ResetSpotlightUI ();
		}

		//チャームレベルが十分であれば、お客様をリモデルする
		SoundManager.PlaySE ("level_up");
		// The new shop and the reduced money are saved before the dialog appears, so the purchase
		// is committed before the player presses OK.
		SystemManager.SaveData.ShopID = shop._ShopID;
		SystemManager.SaveData.Money -= shop._Cost;

		DefaultDialog remodeledDialog = DefaultDialog.Instantiate(DialogStyle.OK, Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.MessageShopRemodeled));
		remodeledDialog.SetButtonYes (string.Empty, () => {
			if(TutorialManager.GetScene() == TutorialManager.Scene.ShopUpgrade) {
				TutorialManager.NextScene();
				GameLogic.Instance().ShowTutorial();
			} else {
				shopItemDetail.gameObject.SetActive(false);
			}
			GameLogic.Instance().UpdateShopStage();
			GameLogic.Instance().header.UpdateState();
			// Showing again rebuilds the rows so that the open, remodeled and hidden states follow
			// the new ShopID.
			Show();

			if(SystemManager.SpecialEventCheck(SystemManager.SpecialEvent.Birthday) != SystemManager.SpecialEvent.Noting) {
				DefaultUI.ShowSpecialEffect(SystemManager.SpecialEvent.Birthday, null, delegate {
					DefaultUI.IsActiveAMoAdHeader(true);
				});
			}

		   // Branches on the ID just saved: shop 2 unlocks illustration 19 only while the Kimono
		   // event is active, and shop 3 plays a two-step message sequence.
		   switch(SystemManager.SaveData.ShopID) {
			case 2:
					if(SystemManager.SpecialEventCheck(SystemManager.SpecialEvent.Kimono) != SystemManager.SpecialEvent.Noting) {
						SystemManager.SaveData.UnlockIllust(19,Utilities.IllustState.New);
						SystemManager.SaveData.LineData.SetItem ("Event", 19);
						DefaultDialog.Instantiate(DialogStyle.OK, Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.OpenAlbumScreen)).Show();
					}
					break;
			case 3:
					// Menus stay closed for the whole sequence and reopen only in the last
					// callback, after the second message closes.
					DefaultUI.IsOpenMenus = false;
					DefaultUI.MessageText (Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.MessageWaiterToBoss1) +
						Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.MessageWaiterToBoss2) +
						Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.MessageWaiterToBoss3),
						() => {
							DefaultUI.CloseTutorial();
							DefaultUI.SetActiveBlack (true);
							// Keeps the black overlay on for 0.5 seconds between the two messages.
							SystemManager.CallWaitForSeconds (0.5f, () => {
								DefaultUI.SetActiveBlack (false);
								DefaultUI.MessageText (Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.MessageBossToWaiter1), () => {
									DefaultUI.CloseTutorial ();
									DefaultUI.IsOpenMenus = true;
								}, false);
							});
						}, true);
					break;
			}
		});
		remodeledDialog.Show();
	}
}
