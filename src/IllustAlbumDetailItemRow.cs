/*
 * Shows one illustration in the album's detail carousel; setting illust shows the Resources sprite
 * at once, then swaps in the asset bundle sprite when the bundle load calls back.
 */
using UnityEngine;
using UnityEngine.UI;
using AssetBundles;
using Google2u;

public class IllustAlbumDetailItemRow : MonoBehaviour
{
    public Image imgDetailIllust;

    IllustsRow _illust;
    public IllustsRow illust
    {
        set
        {
            _illust = value;
            imgDetailIllust.sprite = Resources.Load<Sprite>("Sprites/Illusts/ID_" + illust._IllustsID);

            AssetBundleManager.LoadingAssetBundle("sprites/illusts", (assetBundle) =>
            {
                imgDetailIllust.sprite = assetBundle.LoadAsset<Sprite>("ID_" + illust._IllustsID + ".png");
            });
        }
        get { return _illust; }
    }
}
