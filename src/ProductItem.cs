/*
 * A product icon that reports its selection and then shows its price. Assigning product picks the
 * drink image for type 1 and the food image otherwise, then loads its sprite from the products
 * asset bundle. When the pointer leaves it, outside menus and event waits, it reports the
 * selection and removes its EventTrigger so it fires once. It then pops in from 1.25x, shows the
 * price rising to y 224, and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Utilities;

public class ProductItem : MonoBehaviour
{
    public Image imgDrinkProduct;
    public Image imgFoodProduct;
    public Text txtPopupPrice;
    public int areaIndex;

	Google2u.ProductsRow _product;
	public Google2u.ProductsRow product
	{
		get { return _product; }
		set
		{
			_product = value;

            // Any type other than 1 is treated as food.
            bool isDrink = (_product._Type == 1);

            imgDrinkProduct.gameObject.SetActive(isDrink);
            imgFoodProduct.gameObject.SetActive(isDrink == false);

            //商品画像取得
            AssetBundles.AssetBundleManager.LoadingAssetBundle("sprites/products", (assetBundle)=>{
                (isDrink ? imgDrinkProduct : imgFoodProduct).sprite = assetBundle.LoadAsset<Sprite>("ID_" + _product._ProductID + ".png");
            });
		}
	}

    public ProductItemDelegate selected;

    public void PointerExitProduct()
    {
        //メニュー開いているときは反応しない
        if (DefaultUI.IsOpenMenus == false)
        {
            //ホントにダメな時はwaitで止めている
            if (GameLogic.Instance().IsEventModeWait)
            {
                return;
            }

            if (selected != null)
            {
                selected(areaIndex, product);
            }

            // Removing the trigger keeps further pointer events from reporting the product again.
            Destroy(GetComponentInChildren<EventTrigger>());

            // ScaleFrom starts at 1.25x and eases back to the current scale. ScaleFinished runs on
            // this object because the tween targets it.
            iTween.ScaleFrom(gameObject, iTween.Hash("scale", Vector3.one * 1.25f, "islocal", true, "time", 0.25f, "easetype", iTween.EaseType.easeOutCubic, "oncomplete", "ScaleFinished"));
        }
    }

    void ScaleFinished()
    {
        (_product._Type == 1 ? imgDrinkProduct : imgFoodProduct).gameObject.SetActive(false);
        txtPopupPrice.enabled = true;
        //商品価格
        txtPopupPrice.text = "+ " + _product.GetCurrentSellingPrice().ToString("#,0") + Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Yen);

        iTween.MoveTo(txtPopupPrice.gameObject, iTween.Hash("y", 224, "islocal", true, "easetype", iTween.EaseType.easeOutCubic, "time", 0.75f, "oncomplete", "Finished", "oncompletetarget", gameObject));
    }

    void Finished()
    {
        // The icon removes itself only after the price has finished rising.
        Destroy(gameObject);
    }
}
