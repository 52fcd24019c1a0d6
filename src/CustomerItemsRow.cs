/*
 * One customer entry in the list. Assigning Customer builds its product grid and shows either the
 * character sprite and name or a question-mark placeholder. OnClickCustomer plays a sound and
 * passes the stored customer to Selected.
 */
using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes; //ObscuredText用
using UnityEngine;
using UnityEngine.UI;
using Google2u;
using Utilities;

public class CustomerItemsRow : MonoBehaviour {

	public Image imgQuestion;
	public Image imgCharacter;
	public Text txtName;
	public GameObject contentsParent;
	public ProductMenuItemsRow ProductMenuItemsRowPrefab;

	private CustomersRow customer;

	public CustomerDelegate Selected;

	public Google2u.CustomersRow Customer {
		get {
			return customer;
		}
		set {
			customer = value;
			// Customer ID 10 gets no product grid. Every other customer gets nine slots built as
			// in the detail panel, filled from _MustProducts and blank beyond its count, with
			// level-0 products shaded.
			if(customer._CustomerID != 10){ //主人公以外は好きなメニューあり
				for (int i = 0; i < 9; i++) {
					var contents = Instantiate(ProductMenuItemsRowPrefab);
					if (i < customer._MustProducts.Count) {
						contents.Product = Products.Instance.Rows.Find(p=>p._ProductID == customer._MustProducts[i]);
						if (contents.Product.GetCurrentLevel()==0){
							contents.ShadowLightGray();
						}
					} else {
						contents.GetComponent<RawImage>().color = Color.gray * Color.yellow;
						contents.IllustOFF();
					}
					contents.GetComponent<RectTransform>().SetParent(contentsParent.GetComponent<RectTransform>());
					contents.transform.localScale = Vector3.one;
					contents.transform.localPosition = Vector3.zero;
				}
			}
			if(customer.IsCustomerOn()){
				imgQuestion.gameObject.SetActive(false);
				imgCharacter.gameObject.SetActive(true);
				txtName.text = Google2uStringLocalize.Name(customer);
				// The sprite is named from customer._Object plus .png in the customers bundle, the
				// same naming the chat rows use for customer icons.
				AssetBundles.AssetBundleManager.LoadingAssetBundle("sprites/customers", (AssetBundle assetBundle) => {
					imgCharacter.sprite = assetBundle.LoadAsset<Sprite>(customer._Object + ".png");
				});
			}else{
				imgQuestion.gameObject.SetActive(true);
				imgCharacter.gameObject.SetActive(false);
				txtName.text = "？？？";
			}
		}
	}

	public void OnClickCustomer()
	{
		SoundManager.PlaySE("system_ok");
		if (Selected != null)
			Selected(customer);
	}
}
