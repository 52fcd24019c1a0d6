/*
 * Album popup that lists illustrations in two grids, normal ones and those with unlock type 5, and
 * opens a carousel of every unlocked illustration when a cell is picked. ListUpdate rebuilds both
 * grids and albumIllusts, the unlocked illustrations in grid order, whose positions match the
 * carousel's cover indices. DetailShow creates the EasyFlow carousel and UpdateEasyFlow fills its
 * covers. While the carousel exists, Update marks the front illustration as seen and closes the
 * carousel if the boy canvas becomes active. Closing rebuilds the grids so New badges reflect what
 * was viewed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using Google2u;
using Utilities;
using Utilities.Server;
using NAsoft_EasyFlow;

public class IllustsAlbum : PopupMenuBase
{
    [Header("Normal Contens")]    
    public Text txtHoldCount;
    public IllustsItemRow IllustsItemRowPrefab;

    [Header("Special Contens")]
    
    public Transform contentsSpecialParent;
    public Text txtSpecialHoldCount;
    public IllustsItemRow IllustsSpecialItemRowPrefab;


    [Header("Illust Detail")]
    public GameObject illustDetail;
    public IllustAlbumDetailItemRow IllustAlbumDetailItemRowPrefab;
    public EasyFlow_UGUI EasyFlowPrefab;
    public EasyFlow_UGUI m_easyFlow;
    /// <summary>
    /// Unlocked normal illustrations followed by unlocked special ones; index i belongs to carousel
    /// cover i.
    /// </summary>
    List<IllustsRow> albumIllusts = new List<IllustsRow>();
    int selectedCoverIndex;

    public void ShowWithIllust(IllustsRow row)
    {
        Show();
        DetailShow(row);
    }
    
    protected override void ShowMenu()
    {
        base.ShowMenu();
        ListUpdate();
    }

    /// <summary>
    /// Runs every frame; once DestroyObject takes effect, Unity's null comparison reports
    /// m_easyFlow as null, which ends this work.
    /// </summary>
    void Update()
    {
        if (m_easyFlow != null)
        {
            // The cover at depth 0 is the one in front; its index in coverList is used directly as
            // an albumIllusts index.
            Cover front = m_easyFlow.coverList.Find((cover) => cover.depth == 0);
            if (front != null)
            {
                selectedCoverIndex = m_easyFlow.coverList.IndexOf(front);
                var select = albumIllusts[selectedCoverIndex];
                SystemManager.SaveData.UnlockIllust(select._IllustsID, Utilities.IllustState.Normal);
            }
            // Closes the carousel the same way OnClickDetailClose does, without the sound.
            if (DefaultUI.BoyCanvas.activeSelf == true) {
                illustDetail.SetActive(false);
                ListUpdate();
                Object.DestroyObject(m_easyFlow.gameObject);
            }
        }
    }

    public void ListUpdate()
    {
        foreach (Transform child in contentsParent.transform)
        {
            Object.DestroyObject(child.gameObject);
        }

        // Only ListUpdate clears this list, so SpecialListUpdate must run after it to append the
        // special illustrations behind the normal ones.
        albumIllusts.Clear();

        var unlockIllusts = new List<IllustsRow>();
        var dataList = Illusts.Instance.Rows.FindAll((illust) => illust._UnlockType != 5);
        dataList.ForEach
        (
            (illust) =>
            {
                IllustsItemRow created = Instantiate(IllustsItemRowPrefab);
                created.illust = illust;
                created.GetComponent<RectTransform>().SetParent(contentsParent.GetComponent<RectTransform>());
                created.transform.localScale = Vector3.one;
                created.transform.localPosition = Vector3.zero;
                created.Selected = DetailShow;

                if (illust.State() != IllustState.Locked)
                {
                    unlockIllusts.Add(illust);
                    albumIllusts.Add(illust);
                }
            }
        );

        // Example: with 12 of 40 normal illustrations unlocked, the label reads the localized
        // prefix followed by "12 / 40".
        txtHoldCount.text = string.Format(Google2uStringLocalize.GetLocalize(Languages.rowIds.NormalCardsAmount) + "{0} / {1}", unlockIllusts.Count, dataList.Count);

        SpecialListUpdate();
    }

    void SpecialListUpdate()
    {
        foreach (Transform child in contentsSpecialParent.transform)
        {
            Object.DestroyObject(child.gameObject);
        }

        var unlockIllusts = new List<IllustsRow>();
        var dataList = Illusts.Instance.Rows.FindAll((illust) => illust._UnlockType == 5);
        dataList.ForEach
        (
            (illust) =>
            {
                IllustsItemRow created = Instantiate(IllustsSpecialItemRowPrefab);
                created.illust = illust;
                created.GetComponent<RectTransform>().SetParent(contentsSpecialParent.GetComponent<RectTransform>());
                created.transform.localScale = Vector3.one;
                created.transform.localPosition = Vector3.zero;
                created.Selected = DetailShow;

                if (illust.State() != IllustState.Locked)
                {
                    unlockIllusts.Add(illust);
                    albumIllusts.Add(illust);
                }
            }
        );

        txtSpecialHoldCount.text = Google2uStringLocalize.GetLocalize(Languages.rowIds.SpecialCards);
    }

    void DetailShow(IllustsRow illust)
    {        
        illustDetail.SetActive(true);
        m_easyFlow = GameObject.Instantiate(EasyFlowPrefab);
        m_easyFlow.transform.localScale = Vector3.one * 0.5f;
        
        // A New illustration is marked Normal once opened and the grids are rebuilt so its badge
        // clears; it stays in albumIllusts because only Locked ones are left out.
        if (illust.State() == IllustState.New)
        {
            SystemManager.SaveData.UnlockIllust(illust._IllustsID, IllustState.Normal);
            ListUpdate();
        }
        
        // albumIllusts holds only unlocked illustrations, so this index is the carousel position
        // of the picked one.
        UpdateEasyFlow(albumIllusts.IndexOf(illust));
    }

    public void UpdateEasyFlow(int selectedIndex)
    {
        m_easyFlow.saveData.beginFlowIndex = selectedIndex;
        // Setting the cover count to albumIllusts.Count keeps coverList and albumIllusts aligned
        // for the index lookups below and in Update.
        m_easyFlow.ChangeCoverCount(albumIllusts.Count);
        m_easyFlow.easyflowCamera.enabled = true;

        var covers = m_easyFlow.coverList;
        covers.ForEach
        (
            (cover) =>
            {
                cover.gameObject.layer = LayerMask.NameToLayer("Pickup");

                // Removes any earlier contents before adding the new detail row to each cover.
                foreach (Transform child in cover.transform)
                {
                    Object.DestroyObject(child.gameObject);
                }
                IllustAlbumDetailItemRow created = Instantiate(IllustAlbumDetailItemRowPrefab);
                created.GetComponent<RectTransform>().SetParent(cover.transform);
                created.illust = albumIllusts[covers.IndexOf(cover)];
                created.transform.localScale = Vector3.one;
                created.transform.localPosition = Vector3.zero;
            }
        );

        m_easyFlow.OnMouseUp();   
    }

    public void OnClickDetailClose()
    {
        SoundManager.PlaySE("system_cancel");
        illustDetail.SetActive(false);
        ListUpdate();
        Object.DestroyObject(m_easyFlow.gameObject);
    }
}
