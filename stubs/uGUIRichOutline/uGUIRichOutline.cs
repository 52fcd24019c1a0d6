// Stand-in for uGUIRichOutline (global namespace): an outline mesh effect; only its color is kept.
using UnityEngine;
using UnityEngine.UI;

public class uGUIRichOutline : BaseMeshEffect
{
	public Color effectColor = Color.black;
}
