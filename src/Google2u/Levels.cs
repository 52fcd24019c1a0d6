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
	public class LevelsRow : IGoogle2uRow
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

		public int Length
		{
			get
			{
				return 2;
			}
		}

		public string this [int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}

		public string GetStringDataByIndex( int index )
		{
			string retVal = string.Empty;
			switch(index) 
			{
				case 0: retVal = _LevelID.ToString(); break;
				case 1: retVal = _AppealPoint.ToString(); break;
			}
			return retVal;
		}

		public string GetStringData( string colID )
		{
			string retVal = string.Empty;
			switch(colID) 
			{
				case "LevelID": retVal = _LevelID.ToString(); break;
				case "AppealPoint": retVal = _AppealPoint.ToString(); break;
			}
			return retVal;
		}

		public override string ToString()
		{
			string retVal = string.Empty;
			retVal += "{LevelID : " + _LevelID.ToString() + "} ";
			retVal += "{AppealPoint : " + _AppealPoint.ToString() + "} ";
			return retVal;
		}
	}

	/// <summary>
	/// Charm levels 1 to 10 in ascending _AppealPoint order. Each free item in the shop reaches the next
	/// level: the running total of their appeal points passes one threshold per item.
	/// </summary>
	public sealed class Levels : IGoogle2uDB
	{
		public string[] rowNames = new string[]{
			"ID_1",
			"ID_2",
			"ID_3",
			"ID_4",
			"ID_5",
			"ID_6",
			"ID_7",
			"ID_8",
			"ID_9",
			"ID_10",
		};
		public List<LevelsRow> Rows = new List<LevelsRow>();
		public enum rowIds
		{
			ID_1,
			ID_2,
			ID_3,
			ID_4,
			ID_5,
			ID_6,
			ID_7,
			ID_8,
			ID_9,
			ID_10,
		}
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

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{
				genRow = Rows[(int)(Levels.rowIds)Enum.Parse(typeof(Levels.rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return genRow;
		}

		public IGoogle2uRow GetGenRow(Levels.rowIds in_RowID)
		{
			IGoogle2uRow genRow = null;
			try
			{
				genRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return genRow;
		}

		public LevelsRow GetRow(Levels.rowIds in_RowID)
		{
			LevelsRow spreadSheetRow = null;
			try
			{
				spreadSheetRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return spreadSheetRow;
		}

		public LevelsRow GetRow(string in_RowString)
		{
			LevelsRow spreadSheetRow = null;
			try
			{
				spreadSheetRow = Rows[(int)(Levels.rowIds)Enum.Parse(typeof(Levels.rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return spreadSheetRow;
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
