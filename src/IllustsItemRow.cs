/*
 * Grid cell for one illustration: setting illust fills the number label, chooses between the
 * artwork and the empty placeholder by unlock state, and shows the New badge; a tap reports the
 * row through Selected.
 */
using UnityEngine;
using UnityEngine.UI;

using AssetBundles;
using Utilities;
using Google2u;

public delegate void IllustSelectedDelegate(IllustsRow row); 
public class IllustsItemRow : MonoBehaviour
{
    public Text txtNo;
    public Text txtNew;
    public Image imgIllust;
    public Image imgEmptyIllust;

    public IllustSelectedDelegate Selected;

    IllustsRow _illust;
    public IllustsRow illust
    {
        set{
            _illust = value;
            // Normal illustrations show the ID padded to two digits, e.g. 7 gives "No. 07" and 123
            // stays "No. 123"; unlock type 5 shows the name without "SP_", e.g. "SP_3" gives "No.
            // 3".
            if (_illust._UnlockType != 5)
            {
                txtNo.text = "No. " + _illust._IllustsID.ToString().PadLeft(2, '0');
            }
            else
            {
                txtNo.text = "No. " + _illust._Name.Replace("SP_", string.Empty);
            }

            if (_illust.State() == IllustState.Locked)
            {
                imgIllust.gameObject.SetActive(false);
                imgEmptyIllust.gameObject.SetActive(true);
                // Disabling the Button component stops a locked cell from taking clicks.
                GetComponent<UnityEngine.UI.Button>().enabled = false;
            }
            else
            {
                GetComponent<UnityEngine.UI.Button>().enabled = true;

                imgIllust.gameObject.SetActive(true);
                imgEmptyIllust.gameObject.SetActive(false);

                // The sprite arrives when the bundle callback runs; until then imgIllust keeps its
                // current sprite.
                AssetBundleManager.LoadingAssetBundle("sprites/illusts", (assetBundle) =>
                {
                    imgIllust.sprite = assetBundle.LoadAsset<Sprite>("ID_" + illust._IllustsID + ".png");
                });

                txtNew.enabled = _illust.State() == IllustState.New;
            }
        }
        get
        {
            return _illust;
        }
    }

    public void OnClickIllust()
    {
        SoundManager.PlaySE("system_ok");

        if (Selected != null)
        {
            Selected(_illust);
        }        
    }
}
