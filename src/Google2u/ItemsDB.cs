using System.Collections.Generic;
using System;
using System.Globalization;
using UnityEngine;



namespace Google2u
{
	/// <summary>
	/// This is a Row in the database.
	/// </summary>
	[System.Serializable]
	public class ItemsRow : IGoogle2uRow
	{
		public int _ItemID
;
		public int _Type
;
		public string _Name
;
		public int _GameMoney
;
		public int _PurchaseMoney
;
		public int _AppealPoint
;

		/// <summary>
		/// Builds a row from the sheet's text cells. __ID is not stored; only the row's position in
		/// Rows ties it to rowIds. A cell that fails to parse leaves its field at 0 and logs an
		/// error, so bad numbers never stop construction.
		/// </summary>
		public ItemsRow( 
		 string __ID
		, string __ItemID
		, string __Type
		, string __Name
		, string __GameMoney
		, string __PurchaseMoney
		, string __AppealPoint
		)
		{
		// NumberStyles.Any with the invariant culture accepts surrounding whitespace and "," group
		// separators on any device locale, so "1,200,000" reads as 1200000. Text above
		// int.MaxValue (2147483647) fails to parse and the field stays 0.
		int TryInt;
		if( int.TryParse( __ItemID, NumberStyles.Any, CultureInfo.InvariantCulture, out TryInt ) )
		{
			_ItemID
 = TryInt;
		}
		else
		{
			Debug.LogError ("Failed To Convert _ItemID string: " + __ItemID + " to int");
		}
		if( int.TryParse( __Type, NumberStyles.Any, CultureInfo.InvariantCulture, out TryInt ) )
		{
			_Type
 = TryInt;
		}
		else
		{
			Debug.LogError ("Failed To Convert _Type string: " + __Type + " to int");
		}
		// __Name must not be null, since Trim is called on it directly.
		_Name
 = __Name.Trim();
		if( int.TryParse( __GameMoney, NumberStyles.Any, CultureInfo.InvariantCulture, out TryInt ) )
		{
			_GameMoney
 = TryInt;
		}
		else
		{
			Debug.LogError ("Failed To Convert _GameMoney string: " + __GameMoney + " to int");
		}
		if( int.TryParse( __PurchaseMoney, NumberStyles.Any, CultureInfo.InvariantCulture, out TryInt ) )
		{
			_PurchaseMoney
 = TryInt;
		}
		else
		{
			Debug.LogError ("Failed To Convert _PurchaseMoney string: " + __PurchaseMoney + " to int");
		}
		if( int.TryParse( __AppealPoint, NumberStyles.Any, CultureInfo.InvariantCulture, out TryInt ) )
		{
			_AppealPoint
 = TryInt;
		}
		else
		{
			Debug.LogError ("Failed To Convert _AppealPoint string: " + __AppealPoint + " to int");
		}
		}

		/// <summary>
		/// Get Length of Row
		/// </summary>
		public int Length
		{
			// Must equal the number of cases in GetStringDataByIndex (0 to 5), because callers can
			// loop over the indexer up to Length.
			get
			{ return 6; }
		}
			
		/// <summary>
		/// Getter
		/// </summary>
		public string this [int i]
		{
			get { return GetStringDataByIndex(i); }
		}

		/// <summary>
		/// Return a variable as string based on variable order and let other modules accessing it.
		/// </summary>
		/// <param name="index">Variable Index.</param>
		public string GetStringDataByIndex (int index)
		{
			// Any index outside 0..5 returns this empty string instead of throwing.
			string Out = string.Empty;
			switch (index) {
			case 0:
				Out = _ItemID
.ToString();
				break;
			case 1:
				Out = _Type
.ToString();
				break;
			case 2:
				Out = _Name
.ToString();
				break;
			case 3:
				Out = _GameMoney
.ToString();
				break;
			case 4:
				Out = _PurchaseMoney
.ToString();
				break;
			case 5:
				Out = _AppealPoint
.ToString();
				break;
			default:
				break;
			}
			return Out; 
		}

		/// <summary>
		/// Return a variable by name as string which is convenient for other modules accessing it.
		/// </summary>
		/// <param name="colID">Variable Name.</param>
		public string GetStringData (string colID)
		{
			// Names match case-sensitively and without the leading underscore. An unknown name
			// returns an empty string.
			string Out = string.Empty;
			switch (colID) {
			case "ItemID":
				Out = _ItemID
.ToString();
				break;
			case "Type":
				Out = _Type
.ToString();
				break;
			case "Name":
				Out = _Name
.ToString();
				break;
			case "GameMoney":
				Out = _GameMoney
.ToString();
				break;
			case "PurchaseMoney":
				Out = _PurchaseMoney
.ToString();
				break;
			case "AppealPoint":
				Out = _AppealPoint
.ToString();
				break;
			default:
				break;
			}
			return Out; 
		}

		/// <summary>
		/// Quick dump as string.
		/// </summary>
		public override string ToString ()
		{
			string Out = string.Empty;
			Out += "{ItemID : " + _ItemID
.ToString() + "} ";
			Out += "{Type : " + _Type
.ToString() + "} ";
			Out += "{Name : " + _Name
.ToString() + "} ";
			Out += "{GameMoney : " + _GameMoney
.ToString() + "} ";
			Out += "{PurchaseMoney : " + _PurchaseMoney
.ToString() + "} ";
			Out += "{AppealPoint : " + _AppealPoint
.ToString() + "} ";
			return Out; 
		}
	}

	/// <summary>
	/// This is the DB its self.
	/// </summary>
	public sealed class Items : IGoogle2uDB
	{
		/// <summary>
		/// Keeps the same order as the rows added in the constructor and the rowIds members, with
		/// index 0 holding "ID_1".
		/// </summary>
		public string[] rowNames = {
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
		};
		/// <summary>
		/// These are the rows in the DB.
		/// </summary>
		public List<ItemsRow> Rows = new List<ItemsRow> ();

		/// <summary>
		/// Private so that the only instance is the one held by NestedItems. Rows must be added in
		/// rowIds order because lookups index Rows by the enum's integer value. For example,
		/// rowIds.ID_11 is 10, and Rows[10] is the row with _ItemID 11.
		/// </summary>
		private Items ()
		{
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_1"
				, /*string __ItemID = */"1"
				, /*string __Type = */"1"
				, /*string __Name = */"ふつうの化粧品"
				, /*string __GameMoney = */"10000"
				, /*string __PurchaseMoney = */"0"
				, /*string __AppealPoint = */"100"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_2"
				, /*string __ItemID = */"2"
				, /*string __Type = */"1"
				, /*string __Name = */"流行りのネイルサロン"
				, /*string __GameMoney = */"30000"
				, /*string __PurchaseMoney = */"0"
				, /*string __AppealPoint = */"400"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_3"
				, /*string __ItemID = */"3"
				, /*string __Type = */"1"
				, /*string __Name = */"カリスマな美容室"
				, /*string __GameMoney = */"50000"
				, /*string __PurchaseMoney = */"0"
				, /*string __AppealPoint = */"700"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_4"
				, /*string __ItemID = */"4"
				, /*string __Type = */"1"
				, /*string __Name = */"話題のヨガ教室"
				, /*string __GameMoney = */"80000"
				, /*string __PurchaseMoney = */"0"
				, /*string __AppealPoint = */"1500"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_5"
				, /*string __ItemID = */"5"
				, /*string __Type = */"1"
				, /*string __Name = */"かわいいドレス"
				, /*string __GameMoney = */"150000"
				, /*string __PurchaseMoney = */"0"
				, /*string __AppealPoint = */"3500"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_6"
				, /*string __ItemID = */"6"
				, /*string __Type = */"1"
				, /*string __Name = */"ステキなジュエリー"
				, /*string __GameMoney = */"600000"
				, /*string __PurchaseMoney = */"0"
				, /*string __AppealPoint = */"10000"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_7"
				, /*string __ItemID = */"7"
				, /*string __Type = */"1"
				, /*string __Name = */"オシャレな服"
				, /*string __GameMoney = */"1200000"
				, /*string __PurchaseMoney = */"0"
				, /*string __AppealPoint = */"21000"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_8"
				, /*string __ItemID = */"8"
				, /*string __Type = */"1"
				, /*string __Name = */"大人気のバッグ"
				, /*string __GameMoney = */"6000000"
				, /*string __PurchaseMoney = */"0"
				, /*string __AppealPoint = */"110000"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_9"
				, /*string __ItemID = */"9"
				, /*string __Type = */"1"
				, /*string __Name = */"高級な時計"
				, /*string __GameMoney = */"12000000"
				, /*string __PurchaseMoney = */"0"
				, /*string __AppealPoint = */"230000"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_10"
				, /*string __ItemID = */"10"
				, /*string __Type = */"1"
				, /*string __Name = */"世界一周旅行"
				, /*string __GameMoney = */"23000000"
				, /*string __PurchaseMoney = */"0"
				, /*string __AppealPoint = */"500000"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_11"
				, /*string __ItemID = */"11"
				, /*string __Type = */"2"
				, /*string __Name = */"スイーツ"
				, /*string __GameMoney = */"12000000"
				, /*string __PurchaseMoney = */"1"
				, /*string __AppealPoint = */"8000"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_12"
				, /*string __ItemID = */"12"
				, /*string __Type = */"2"
				, /*string __Name = */"レアチケット"
				, /*string __GameMoney = */"60000000"
				, /*string __PurchaseMoney = */"5"
				, /*string __AppealPoint = */"100000"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_13"
				, /*string __ItemID = */"13"
				, /*string __Type = */"2"
				, /*string __Name = */"花火大会"
				, /*string __GameMoney = */"100000000"
				, /*string __PurchaseMoney = */"8"
				, /*string __AppealPoint = */"400000"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_14"
				, /*string __ItemID = */"14"
				, /*string __Type = */"2"
				, /*string __Name = */"高級時計"
				, /*string __GameMoney = */"170000000"
				, /*string __PurchaseMoney = */"15"
				, /*string __AppealPoint = */"1200000"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_15"
				, /*string __ItemID = */"15"
				, /*string __Type = */"2"
				, /*string __Name = */"マンション"
				, /*string __GameMoney = */"500000000"
				, /*string __PurchaseMoney = */"30"
				, /*string __AppealPoint = */"3000000"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_16"
				, /*string __ItemID = */"16"
				, /*string __Type = */"3"
				, /*string __Name = */"バレンタインイベント"
				, /*string __GameMoney = */"100000000"
				, /*string __PurchaseMoney = */"10"
				, /*string __AppealPoint = */"450"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_17"
				, /*string __ItemID = */"17"
				, /*string __Type = */"3"
				, /*string __Name = */"コスプレイベント"
				, /*string __GameMoney = */"100000000"
				, /*string __PurchaseMoney = */"10"
				, /*string __AppealPoint = */"450"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_18"
				, /*string __ItemID = */"18"
				, /*string __Type = */"3"
				, /*string __Name = */"スカウトイベント"
				, /*string __GameMoney = */"100000000"
				, /*string __PurchaseMoney = */"10"
				, /*string __AppealPoint = */"450"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_19"
				, /*string __ItemID = */"19"
				, /*string __Type = */"3"
				, /*string __Name = */"ナンパイベント"
				, /*string __GameMoney = */"100000000"
				, /*string __PurchaseMoney = */"10"
				, /*string __AppealPoint = */"450"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_20"
				, /*string __ItemID = */"20"
				, /*string __Type = */"3"
				, /*string __Name = */"店長イベント"
				, /*string __GameMoney = */"100000000"
				, /*string __PurchaseMoney = */"10"
				, /*string __AppealPoint = */"450"
				));
			
			Rows.Add (new ItemsRow( 
				/*string __ID = */"ID_21"
				, /*string __ItemID = */"21"
				, /*string __Type = */"3"
				, /*string __Name = */"店長イベント"
				, /*string __GameMoney = */"100000000"
				, /*string __PurchaseMoney = */"10"
				, /*string __AppealPoint = */"450"
				));
		}

		/// <summary>
		/// Simplified Singleton Class using a nested class.
		/// This allows initialization time and garbage collection to be managed.
		/// </summary>
		private class NestedItems
		{
			/// <summary>
			/// The runtime runs this type initializer once, so every read of Instance returns the
			/// same Items and the same Rows list.
			/// </summary>
			internal static readonly Items instance = new Items(); 
		}

		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>The instance.</value>
		public static Items Instance
		{
			get 
			{
				return NestedItems.instance;
			}
		}
			
		/// <summary>
		/// A clean way to get a row by string.
		/// </summary>
		/// <param name="in_RowString">string RowID.</param>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			// Enum.Parse is case-sensitive and also accepts numeric text. For example, "3" parses
			// to rowIds value 3 and returns the ID_4 row. A null string, an unknown name or a
			// number past the last row raises ArgumentException or one of its subclasses. Each of
			// these ends here with a log and a null result.
			IGoogle2uRow Out = null;
			try 
			{
				Out = Rows[ (int)Enum.Parse(typeof(rowIds),in_RowString)];	
			}
			catch(ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return Out;
		}

		/// <summary>
		/// A clean way to get a row by enum.
		/// </summary>
		/// <param name="in_RowID">rowIds RowID.</param>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow Out = null;
			try {
				// The enum's integer value is used directly as the list index, so only the members
				// ID_1..ID_21 (0..20) map to a row.
				Out = Rows[(int)in_RowID];	
			}
			catch(KeyNotFoundException e){
				Debug.LogError(in_RowID + " not found: "+e.Message);
			}
			return Out;
		}

		/// <summary>
		/// Gets a Typed row by enum. (Class Data Only) 
		/// </summary>
		/// <param name="in_RowID">rowIds RowID.</param>
		public ItemsRow GetRow(rowIds in_RowID)
		{
			ItemsRow Out = null;
			try {
				Out = Rows[(int)in_RowID];	
			}
			catch(KeyNotFoundException e){
				Debug.LogError(in_RowID + " not found: "+e.Message);
			}
			return Out;
		}

		/// <summary>
		/// Gets a Typed row by string. (Class Data Only)
		/// </summary>
		/// <param name="in_RowString">string RowID.</param>
		public ItemsRow GetRow(string in_RowString)
		{
			ItemsRow Out = null;
			try
			{
				// Follows the same parsing rules as GetGenRow(string): numeric text is accepted,
				// and any ArgumentException leaves Out null.
				Out = Rows[ (int)Enum.Parse(typeof(rowIds),in_RowString)];	
			}
			catch(ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return Out;
		}

		/// <summary>
		/// This are the enum IDs of Rows in the DB.
		/// </summary>
		public enum rowIds : int
		{
					/// <summary>
					/// Declaration order sets the values, from ID_1 = 0 up to ID_21 = 20.
					/// Reordering or inserting members changes which row each one returns.
					/// </summary>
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
		};
	}
}
