/*
 * Fills and shows the detail panel for one customer and rebuilds its content on every call.
 * ShowWithCustomer first clears the product rows and model left by the previous customer. It then
 * branches on whether the customer is unlocked and whether IsCustomerRui is true, which sets the
 * name, description, normal or shadow model, and share button. For other customers it then builds
 * a grid of nine product slots, and at the Customers tutorial scene it hides the close button and
 * advances the tutorial.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Google2u;
using Utilities;

/// <summary>
/// お客様詳細画面。お客様アイコン押下時に出現
/// 内容は写真・お客様名・説明・商品一覧
/// </summary>
public class CustomerDetail : MonoBehaviour {
	public Button btnClose;
	public Text txtName;
	public Text txtDescription;
	public Text txtMenuDescription;
	public GameObject customerParent;

	public GameObject contentsParent;
	public GameObject contentsRuiParent;
	public ProductMenuItemsRow ProductMenuItemsRowPrefab;

	public ShareItems shareItems;

	// お客様詳細を表示する
	public void ShowWithCustomer(CustomersRow customer){
		this.gameObject.SetActive(true);
		//ライブカメラを表示
		if (GameObject.Find("CustomerCamera")!=null) {
			GameObject.Find ("CustomerCamera").GetComponent<Camera> ().enabled = true;
		}
		//前に表示していたものを削除する
		if (contentsParent.transform.childCount>0){
			foreach( Transform n in contentsParent.transform ) {
				DestroyObject( n.gameObject );
			}
		}
		//モデルを削除する
		if (customerParent.transform.childCount>0)
			DestroyObject(customerParent.transform.GetChild(0).gameObject);

		//キャラクター名、アイコン名、よく使うメニュー
		//購入済みかどうか
		bool isCustomerOn = customer.IsCustomerOn();
		// Unlocked customers show their real name, description and full model, while locked ones
		// get a placeholder name.
		if (isCustomerOn) {
			txtName.text = Google2uStringLocalize.Name(customer);
			txtDescription.gameObject.SetActive(true);
			txtDescription.text = Google2uStringLocalize.Description(customer);
			if(customer.IsCustomerRui()){ //類ちゃんのみ
				contentsParent.transform.parent.gameObject.SetActive(false);
			}else{
				contentsParent.transform.parent.gameObject.SetActive(true);
				txtMenuDescription.text = Google2uStringLocalize.GetLocalize(Languages.rowIds.LikeMenu);
			}
			customerParent.SetActive(true);

			//モデルを表示する
			var prefab = Resources.Load<GameObject>("Customers/" + customer._Object);
			// The model is parented under customerParent, scaled 100 times and moved 230 units
			// down in local space.
			GameObject character = Instantiate(prefab);
				character.transform.SetParent(customerParent.transform);
				character.transform.localScale = Vector3.one * 100.0f;
				character.transform.localPosition = Vector3.down * 230.0f;
			//シェアボタン
			shareItems.gameObject.SetActive(true);
			shareItems.ShareCompletion = (isSucceeded, type) => { ShareCompletion(isSucceeded, type); };
			shareItems.TakeCaptureName = "characters.png";
		}else{
			txtName.text = "？？？";
			if(customer.IsCustomerRui()){
				txtDescription.gameObject.SetActive(true);
				txtDescription.text = Google2uStringLocalize.GetLocalize(Languages.rowIds.Customers_Description_Rui_Before);
				customerParent.SetActive(true);
				contentsParent.transform.parent.gameObject.SetActive(false);
				contentsRuiParent.SetActive(true);
				//影モデルを表示する
				var prefab = Resources.Load<GameObject>("Customers/" + customer._Object + "_Shadow");
				GameObject character = Instantiate(prefab);
					character.transform.SetParent(customerParent.transform);
					character.transform.localScale = Vector3.one * 100.0f;
					character.transform.localPosition = Vector3.down * 230.0f;
			}else{
				// A locked ordinary customer hides the description, model and share button and
				// shows the shipping-status text above its product grid.
				txtDescription.gameObject.SetActive(false);
				contentsParent.transform.parent.gameObject.SetActive(true);
				contentsRuiParent.SetActive(false);
				txtMenuDescription.text =  Google2uStringLocalize.GetLocalize(Languages.rowIds.Shippingstatus);
				customerParent.SetActive(false);
				shareItems.gameObject.SetActive(false);
			}
		}

		//商品一覧
		if (!customer.IsCustomerRui()){
			// There are always nine slots. Those below the count of _MustProducts show those
			// products, and the rest are tinted gray times yellow with the illustration off; with
			// three products, slots 0 to 2 are filled and 3 to 8 are blank.
			for (int i = 0; i < 9; i++) {
				var contents = Instantiate(ProductMenuItemsRowPrefab);
				if (i < customer._MustProducts.Count) {
					contents.Product = Products.Instance.Rows.Find(p=>p._ProductID == customer._MustProducts[i]);
					// Products at level 0 are shaded. For a locked customer, products above level
					// 0 show stock text instead.
					if (contents.Product.GetCurrentLevel()==0){
						contents.ShadowLightGray();
					}else{
						if(isCustomerOn==false)
							contents.ShowTextStock();
					}
				} else {
					contents.GetComponent<RawImage>().color = Color.gray * Color.yellow;
					contents.IllustOFF();
				}
				// Scale and position are reset after reparenting so each row keeps unit scale and
				// a zero local offset under the new parent.
				contents.GetComponent<RectTransform>().SetParent(contentsParent.GetComponent<RectTransform>());
				contents.transform.localScale = Vector3.one;
				contents.transform.localPosition = Vector3.zero;
			}
		}

		//チュートリアル
		if(TutorialManager.GetScene()==TutorialManager.Scene.Customers){
			// 閉じるボタンを消す
			btnClose.gameObject.SetActive(false);
			// The spotlight and dimming are cleared and the tutorial advanced before ShowTutorial,
			// so it shows the next scene.
			DefaultUI.ResetSpotlightUI(null);
			DefaultUI.SetActiveBlack(false);
			TutorialManager.NextScene();
			// チュートリアル開始
			GameLogic.Instance().ShowTutorial();
		}

	}

	//------//ボタン処理//------//
	
	//押下時の挙動　画面を閉じる
	public void OnClickClose() {
		SoundManager.PlaySE("system_cancel");
		this.gameObject.SetActive(false);
	}

	private void ShareCompletion(bool isSucceeded, ShareType type)
	{
	}
	//押下時の挙動
	public void OnClickApp()
	{
		SoundManager.PlaySE("system_ok");
		Application.OpenURL("http://www.gamesite.example/library/9275/");
	}
	
}
