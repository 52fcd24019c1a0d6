using System;
using UnityEngine;

namespace Utilities
{
	public static class DebugEx
	{
		/// <summary> Runs the action only in the Unity editor </summary>
		public static void EditorCode(Action action)
		{
			if (Application.isEditor) action();
		}
	}
}
