// Stand-in for NAsoft EasyFlow (namespace NAsoft_EasyFlow): a cover flow of Cover children laid
// out in a row around the front cover.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NAsoft_EasyFlow
{
	[Serializable]
	public class EasyFlowSaveData
	{
		public int beginFlowIndex;
	}

	public class Cover : MonoBehaviour
	{
		public int depth;
	}

	public class EasyFlow_UGUI : MonoBehaviour
	{
		const float CoverSpacing = 600f;

		public EasyFlowSaveData saveData = new EasyFlowSaveData();
		public List<Cover> coverList = new List<Cover>();
		[SerializeField] Camera flowCamera;

		public Camera easyflowCamera
		{
			get
			{
				if (flowCamera == null)
				{
					var go = new GameObject("EasyFlowCamera");
					go.transform.SetParent(transform, false);
					flowCamera = go.AddComponent<Camera>();
				}
				return flowCamera;
			}
		}

		public void ChangeCoverCount(int count)
		{
			coverList.RemoveAll(cover => cover == null);
			while (coverList.Count > count)
			{
				Destroy(coverList[coverList.Count - 1].gameObject);
				coverList.RemoveAt(coverList.Count - 1);
			}
			while (coverList.Count < count)
			{
				var go = new GameObject("Cover" + coverList.Count, typeof(RectTransform));
				go.transform.SetParent(transform, false);
				coverList.Add(go.AddComponent<Cover>());
			}
			OnMouseUp();
		}

		public void OnMouseUp()
		{
			int front = Math.Max(0, Math.Min(saveData.beginFlowIndex, coverList.Count - 1));
			for (int i = 0; i < coverList.Count; i++)
			{
				coverList[i].depth = Math.Abs(i - front);
				coverList[i].transform.localPosition = new Vector3((i - front) * CoverSpacing, 0f, coverList[i].depth);
			}
		}
	}
}
