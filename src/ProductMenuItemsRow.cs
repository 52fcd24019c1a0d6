/*
 * Draws one product entry in the product list. Assigning Product redraws the row: drink or food
 * image, a shadow while the product is unstocked (level 0), and name, rank and price, which are
 * hidden or shown as question marks until it is stocked. A click plays a sound and passes the
 * product to Selected. The other public methods change the row's look on request.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;
using static Google2u.Languages;
using AssetBundles;
using Utilities;

public class ProductMenuItemsRow : MonoBehaviour
{
    public Image imgDrinkProduct;
    public Image imgDrinkProductShadow;
    public Image imgFoodProduct;
    public Image imgFoodProductShadow;
    public Text txtName;
    public Text txtLevel;
    public Text txtPrice;
    public Text txtStatus;

    public ProductsRow Product
    {
        get { return product; }
        set {
            product = value;

            bool isReleased = product.GetCurrentLevel() > 0;
            bool isDrink = product._Type == 1;

            imgDrinkProduct.gameObject.SetActive(isDrink);
            imgFoodProduct.gameObject.SetActive(!isDrink);
            (isDrink ? imgDrinkProductShadow : imgFoodProductShadow).gameObject.SetActive(!isReleased);
            // The callback reads the product field, so if Product is set again before the bundle
            // loads, the newer product's sprite goes into the image chosen at the earlier call.
            AssetBundleManager.LoadingAssetBundle("sprites/products", (assetBundle) => {
                (isDrink ? imgDrinkProduct : imgFoodProduct).sprite = assetBundle.LoadAsset<Sprite>("ID_" + product._ProductID + ".png");
            });

            // Name, level and price texts are optional; each is set only when assigned in the
            // inspector.
            if (txtName != null)
                txtName.text = isReleased ? product._Name : "???";

            if (txtLevel != null)
            {
                txtLevel.gameObject.SetActive(isReleased);
                // The text is set even while hidden; format D gives the plain integer, for example
                // "Rank 3".
                txtLevel.text = "Rank " + product.GetCurrentLevel().ToString("D");
            }

            if (txtPrice != null)
            {
                txtPrice.text = isReleased ? product.GetCurrentSellingPrice().ToString("#,0") + Google2uStringLocalize.GetLocalize(rowIds.Yen) : "？？？";
            }
        }
    }

    private ProductsRow product;

    public ProductDelegate Selected;

    public void OnClickProductMenu()
    {
        SoundManager.PlaySE("system_ok");

        if (Selected != null) Selected(product);
    }

    public void IllustOFF()
    {
        imgDrinkProduct.gameObject.SetActive(false);
        imgFoodProduct.gameObject.SetActive(false);
    }

    public void ShowTextStock()
    {
        txtStatus.text = Google2uStringLocalize.GetLocalize(rowIds.GoodsArrived);
        txtStatus.gameObject.SetActive(true);
    }

    /// <summary>
    /// Needs a RawImage on this object; dims its color to 0.6 gray and both shadows to 0.8 gray.
    /// </summary>
    public void ShadowLightGray()
    {
        GetComponent<RawImage>().color = new Color(0.6f, 0.6f, 0.6f);
        imgDrinkProductShadow.color = new Color(0.8f, 0.8f, 0.8f);
        imgFoodProductShadow.color = new Color(0.8f, 0.8f, 0.8f);
    }
}
