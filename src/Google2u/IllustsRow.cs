/*
 * Builds a fixed in-memory table of 29 rows and serves it through a lazily created singleton. The
 * private constructor adds the rows in the same order as rowIds and rowNames, so a rowIds value
 * cast to int is the list index of its row. GetRow and GetGenRow look rows up that way, taking
 * either the enum directly or a name parsed with Enum.Parse. Each IllustsRow parses its string
 * cells into integers with the invariant culture and exposes them again as strings by position, by
 * column name and through ToString.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
	public sealed class Illusts : IGoogle2uDB
	{
		/// <summary>
		/// Row names in list order, matching rowIds one to one.
		/// </summary>
		public string[] rowNames = new string[] {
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
			"ID_11",
			"ID_12",
			"ID_13",
			"ID_14",
			"ID_15",
			"ID_16",
			"ID_17",
			"ID_18",
			"ID_19",
			"ID_20",
			"ID_21",
			"ID_22",
			"ID_23",
			"ID_24",
			"ID_25",
			"ID_26",
			"ID_27",
			"ID_28",
			"ID_29"
			};

		public List<IllustsRow> Rows = new List<IllustsRow>();
		/// <summary>
		/// Private so the table is reached only through Instance. Each Add must stay in rowIds
		/// order, because lookups use the enum value as a list position; e.g. rowIds.ID_11 has
		/// value 10 and selects the eleventh row added.
		/// </summary>
		private Illusts()
		{
			// In these rows, _UnlockType 1 fills only _Level, types 2 and 5 fill only _Item, and
			// types 3 and 4 fill only _Event; every _Show is 0.
			Rows.Add(new IllustsRow("ID_1","1","魅力度初期値","1","1","0","0","0"));
			Rows.Add(new IllustsRow("ID_2","2","魅力度レベル2","1","2","0","0","0"));
			Rows.Add(new IllustsRow("ID_3","3","魅力度レベル3","1","3","0","0","0"));
			Rows.Add(new IllustsRow("ID_4","4","魅力度レベル4","1","4","0","0","0"));
			Rows.Add(new IllustsRow("ID_5","5","魅力度レベル5","1","5","0","0","0"));
			Rows.Add(new IllustsRow("ID_6","6","魅力度レベル6","1","6","0","0","0"));
			Rows.Add(new IllustsRow("ID_7","7","魅力度レベル7","1","7","0","0","0"));
			Rows.Add(new IllustsRow("ID_8","8","魅力度レベル8","1","8","0","0","0"));
			Rows.Add(new IllustsRow("ID_9","9","魅力度レベル9","1","9","0","0","0"));
			Rows.Add(new IllustsRow("ID_10","10","魅力度レベル10","1","10","0","0","0"));
			Rows.Add(new IllustsRow("ID_11","11","課金スイーツ","2","0","11","0","0"));
			Rows.Add(new IllustsRow("ID_12","12","課金レアチケ","2","0","12","0","0"));
			Rows.Add(new IllustsRow("ID_13","13","課金花火","2","0","13","0","0"));
			Rows.Add(new IllustsRow("ID_14","14","課金時計","2","0","14","0","0"));
			Rows.Add(new IllustsRow("ID_15","15","課金マンション","2","0","15","0","0"));
			Rows.Add(new IllustsRow("ID_16","16","誕生日イベント","3","0","0","16","0"));
			Rows.Add(new IllustsRow("ID_17","17","ドライブイベント","3","0","0","17","0"));
			Rows.Add(new IllustsRow("ID_18","18","イルミネーションイベント","3","0","0","18","0"));
			Rows.Add(new IllustsRow("ID_19","19","ふりそでイベント","3","0","0","19","0"));
			Rows.Add(new IllustsRow("ID_20","20","るいイベント","3","0","0","20","0"));
			Rows.Add(new IllustsRow("ID_21","21","１億達成時","3","0","0","21","0"));
			Rows.Add(new IllustsRow("ID_22","22","３億達成時","3","0","0","22","0"));
			Rows.Add(new IllustsRow("ID_23","23","コンプリートカード","4","0","0","23","0"));
			Rows.Add(new IllustsRow("ID_24","24","SP_1","5","0","16","0","0"));
			Rows.Add(new IllustsRow("ID_25","25","SP_2","5","0","17","0","0"));
			Rows.Add(new IllustsRow("ID_26","26","SP_3","5","0","18","0","0"));
			Rows.Add(new IllustsRow("ID_27","27","SP_4","5","0","19","0","0"));
			Rows.Add(new IllustsRow("ID_28","28","SP_5","5","0","20","0","0"));
			Rows.Add(new IllustsRow("ID_29","29","SP_6","5","0","21","0","0"));
		}

		/// <summary>
		/// The first read of Instance touches NestedIllusts, whose static initializer builds the
		/// table; the runtime runs a type initializer once, even across threads.
		/// </summary>
		public static Illusts Instance { get { return NestedIllusts.instance; } }


		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{ 
				// Enum.Parse matches names with case and also accepts numeric text, so "3" gives
				// value 3 and the row ID_4. An unknown name, null, or a number past the last row
				// raises ArgumentException or a subclass of it; the catch logs it and the method
				// returns null.
				genRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration."); 
			}
			return genRow;
			
		}

		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow genRow = null;
			try
			{ 
				// Each defined rowIds value indexes an existing row because all 29 rows are added
				// in enum order.
				genRow = Rows[(int)in_RowID];
			}
			catch(KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message); 
			}
			return genRow;
		}

		public IllustsRow GetRow(rowIds in_RowID)
		{
			IllustsRow Row = null;
			try
			{ 
				Row = Rows[(int)in_RowID];
			}
			catch(KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message); 
			}
			return Row;

		}

		public IllustsRow GetRow(string in_RowString)
		{
			IllustsRow row = null;
			try
			{ 
				// Same lookup as the string overload of GetGenRow, but typed as IllustsRow; on a
				// failed parse it logs and returns null.
				row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration."); 
			}
			return row;
			
		}

		private class NestedIllusts
		{
			/// <summary>
			/// The explicit static constructor stops the runtime from creating instance before
			/// NestedIllusts is first used, so the table is built on the first read of Instance.
			/// </summary>
			static NestedIllusts() {}
			internal static readonly Illusts instance = new Illusts();
		}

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
			ID_11,
			ID_12,
			ID_13,
			ID_14,
			ID_15,
			ID_16,
			ID_17,
			ID_18,
			ID_19,
			ID_20,
			ID_21,
			ID_22,
			ID_23,
			ID_24,
			ID_25,
			ID_26,
			ID_27,
			ID_28,
			ID_29,
		}
	}

	/// <summary>
	/// Typed row with seven columns. The constructor parses every column except _Name as an int,
	/// logging an error and keeping 0 for any value that fails.
	/// </summary>
	[Serializable]
	public class IllustsRow : IGoogle2uRow
	{
		public int _IllustsID;
		public string _Name;
		public int _UnlockType;
		public int _Level;
		public int _Item;
		public int _Event;
		public int _Show;

		public IllustsRow(string __ID, string __IllustsID, string __Name, string __UnlockType, string __Level, string __Item, string __Event, string __Show)
		{
			int temp_int;
			// NumberStyles.Any also allows a decimal point, so "5.0" parses to 5 while "5.5" fails
			// and is logged.
			if(int.TryParse(__IllustsID, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_IllustsID = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _IllustsID string: " + __IllustsID + " to int");
			}


			// _Name is the only text column and is stored trimmed; a null __Name throws.
			_Name = __Name.Trim();


			if(int.TryParse(__UnlockType, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_UnlockType = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _UnlockType string: " + __UnlockType + " to int");
			}

			if(int.TryParse(__Level, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_Level = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _Level string: " + __Level + " to int");
			}

			if(int.TryParse(__Item, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_Item = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _Item string: " + __Item + " to int");
			}

			if(int.TryParse(__Event, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_Event = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _Event string: " + __Event + " to int");
			}

			if(int.TryParse(__Show, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_Show = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _Show string: " + __Show + " to int");
			}

		}


		public int Length
		{
			get
			{
				// Counts the seven columns, indices 0 to 6.
				return 7;
			}
		}

		public string this [int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}
		private static Dictionary<string, int> mapStrToEnum;

		public string GetStringDataByIndex( int index )
		{
			string retVal = string.Empty;
	
			// Index order follows the constructor's column order; indices outside 0 to 6 return an
			// empty string.
			switch(index) 
			{
				case 0:
					retVal =  _IllustsID.ToString();
					break;
 
				case 1:
					retVal =  _Name.ToString();
					break;
 
				case 2:
					retVal =  _UnlockType.ToString();
					break;
 
				case 3:
					retVal =  _Level.ToString();
					break;
 
				case 4:
					retVal =  _Item.ToString();
					break;
 
				case 5:
					retVal =  _Event.ToString();
					break;
 
				case 6:
					retVal =  _Show.ToString();
					break;
 
			}
			return retVal;
		}

		public string GetStringData( string colID )
		{
			string retVal = string.Empty;
	
			// Column names are matched exactly, with case; an unknown name returns an empty
			// string.
			switch(colID) 
			{
				case "IllustsID":
					retVal =  _IllustsID.ToString();
					break;
 
				case "Name":
					retVal =  _Name.ToString();
					break;
 
				case "UnlockType":
					retVal =  _UnlockType.ToString();
					break;
 
				case "Level":
					retVal =  _Level.ToString();
					break;
 
				case "Item":
					retVal =  _Item.ToString();
					break;
 
				case "Event":
					retVal =  _Event.ToString();
					break;
 
				case "Show":
					retVal =  _Show.ToString();
					break;
 
			}
			return retVal;
		}

		public override string ToString()
		{
			// Produces pairs such as "{IllustsID : 1} {Name : ...} ", with a trailing space after
			// each pair.
			string retVal = string.Empty;
			retVal += "{IllustsID : " + _IllustsID.ToString() + "} ";
 
			retVal += "{Name : " + _Name.ToString() + "} ";
 
			retVal += "{UnlockType : " + _UnlockType.ToString() + "} ";
 
			retVal += "{Level : " + _Level.ToString() + "} ";
 
			retVal += "{Item : " + _Item.ToString() + "} ";
 
			retVal += "{Event : " + _Event.ToString() + "} ";
 
			retVal += "{Show : " + _Show.ToString() + "} ";
 
			return retVal;
		}
	}
}
