using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u
{
	/// <summary>
	/// One charm level and the total appeal points needed to reach it.
	/// </summary>
	[Serializable]
	public class LevelsRow
	{
		public int _LevelID;
		public int _AppealPoint;

		public LevelsRow(string __ID, string __LevelID, string __AppealPoint)
		{
			int temp_int;
			if(int.TryParse(__LevelID, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_LevelID = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _LevelID string: " + __LevelID + " to int");
			}
			if(int.TryParse(__AppealPoint, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_AppealPoint = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _AppealPoint string: " + __AppealPoint + " to int");
			}
		}
	}

	/// <summary>
	/// Charm levels 1 to 10 in ascending _AppealPoint order. Each free item in the shop reaches the next
	/// level: the running total of their appeal points passes one threshold per item.
	/// </summary>
	public sealed class Levels
	{
		public List<LevelsRow> Rows = new List<LevelsRow>();
		private Levels()
		{
			Rows.Add(new LevelsRow("ID_1", "1", "0"));
			Rows.Add(new LevelsRow("ID_2", "2", "100"));
			Rows.Add(new LevelsRow("ID_3", "3", "500"));
			Rows.Add(new LevelsRow("ID_4", "4", "1200"));
			Rows.Add(new LevelsRow("ID_5", "5", "2700"));
			Rows.Add(new LevelsRow("ID_6", "6", "6000"));
			Rows.Add(new LevelsRow("ID_7", "7", "16000"));
			Rows.Add(new LevelsRow("ID_8", "8", "37000"));
			Rows.Add(new LevelsRow("ID_9", "9", "145000"));
			Rows.Add(new LevelsRow("ID_10", "10", "375000"));
		}

		public static Levels Instance
		{
			get
			{
				return NestedLevels.instance;
			}
		}

		class NestedLevels
		{
			internal static readonly Levels instance;
			static NestedLevels()
			{
				instance = new Levels();
			}
		}
	}
}
