/*
 * Keeps a singleton list of open dialog objects. Show reparents a dialog under the default canvas,
 * resets its transform and records it in dialogContainer. Dismiss takes it out of that list and
 * then destroys it.
 */
using System.Collections.Generic;
using UnityEngine;
using Utilities;

public class DialogManager : SingletonMonoBehaviour<DialogManager>
{
    public List<GameObject> dialogContainer;
    public GameObject defaultDialogPrefab;

    protected override void Awake() {
        base.Awake();
    }

    public static GameObject DefaultDialogPrefab() {
        return Instance.defaultDialogPrefab;
    }

    public static void Show(GameObject dialog = null) {
        dialog.GetComponent<RectTransform>().SetParent(DefaultUI.DefaultCanvas.transform);
        dialog.transform.localScale = Vector3.one;
        dialog.transform.localPosition = Vector3.zero;
        // A zero sizeDelta makes the rect exactly the area its anchors span.
        dialog.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
        Instance.dialogContainer.Add(dialog);
    }

    public static void Dismiss(GameObject dialog) {
        // Remove returns false for a dialog that was never added, but Destroy still runs.
        Instance.dialogContainer.Remove(dialog);
        Destroy(dialog);
    }

}
