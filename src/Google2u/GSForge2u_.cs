using System;
using System.Xml.Serialization;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
	/// <summary>
	/// One row of the product release rates sheet. Unlike the other rows, Level and Ratio are kept
	/// as trimmed text and never parsed, so callers must convert them.
	/// </summary>
	[Serializable]
	public class ProductReleaseRatesRow : IGoogle2uRow
	{
		public String _ProductID;
		public String _Level;
		public String _Ratio;
		
		public ProductReleaseRatesRow(string __ID,
		                string __ProductID, 
		                string __Level, 
		                string __Ratio)
		{
			// Trim throws on a null cell, so every text column must be at least an empty string.
			// Spaces around the cell text are dropped here.
			_ProductID = __ProductID.Trim();
			_Level = __Level.Trim();
			_Ratio = __Ratio.Trim();
		}
		
		/// <summary>
		/// Must equal the number of index cases below. Indexes 0 to Length-1 are the only ones that
		/// return data.
		/// </summary>
		public int Length { get { return 3; } }
		
		public string this[int i]
		{
			get { return GetStringDataByIndex(i); }
		}

		/// <summary>
		/// Column order is ProductID, Level, Ratio, matching ToString. An index outside 0..2
		/// returns an empty string instead of throwing.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			String val = String.Empty;

			switch(index)
			{
				case 0:
					val = _ProductID.ToString();
					break;
				case 1:
					val = _Level.ToString();
					break;
				case 2:
					val = _Ratio.ToString();
					break;
			}
			
			return val;
		}

		/// <summary>
		/// Column names are case-sensitive and have no leading underscore. An unknown name returns
		/// an empty string, which looks the same as an empty cell.
		/// </summary>
		public string GetStringData(string colID)
		{
			String val = String.Empty;

			switch(colID)
			{
				case "ProductID":
					val = _ProductID.ToString();
					break;
				case "Level":
					val = _Level.ToString();
					break;
				case "Ratio":
					val = _Ratio.ToString();
					break;
			}
			
			return val;
		}

		/// <summary>
		/// Example output is "{ProductID : 7} {Level : 2} {Ratio : 0.5} ", with a trailing space.
		/// </summary>
		public override string ToString()
		{
			String val = String.Empty;
			val += "{ProductID : " + _ProductID.ToString() +"} ";
			val += "{Level : " + _Level.ToString() +"} ";
			val += "{Ratio : " + _Ratio.ToString() +"} ";
			return val;
		}

	}
}

namespace Google2u
{
	/// <summary>
	/// One row of the products sheet. All columns except Name are parsed to int when the row is
	/// built.
	/// </summary>
	[Serializable]
	public class ProductsRow : IGoogle2uRow
	{
		public int _ProductID;
		public String _Name;
		public int _Type;
		public int _ShopLevel;
		
		public ProductsRow(string __ID,
		                string __ProductID, 
		                string __Name, 
		                string __Type, 
		                string __ShopLevel)
		{
			int conv_ProductID;
			// NumberStyles.Any with the invariant culture allows spaces, a thousands comma and
			// parentheses, and does not depend on the device locale. So " 1,200 " gives 1200 and
			// "(5)" gives -5.
			if(int.TryParse(__ProductID, NumberStyles.Any, CultureInfo.InvariantCulture, out conv_ProductID))
			{
				_ProductID = conv_ProductID;
			}
			else
			{
				// On failure the field keeps its default of 0 and construction goes on, so a bad
				// or null cell gives a row with 0 in that column, not an exception.
				Debug.LogError("Failed To Convert _ProductID string: "+ __ProductID + " to int");
			}
			_Name = __Name.Trim();
			int conv_Type;
			if(int.TryParse(__Type, NumberStyles.Any, CultureInfo.InvariantCulture, out conv_Type))
			{
				_Type = conv_Type;
			}
			else
			{
				Debug.LogError("Failed To Convert _Type string: "+ __Type + " to int");
			}
			int conv_ShopLevel;
			if(int.TryParse(__ShopLevel, NumberStyles.Any, CultureInfo.InvariantCulture, out conv_ShopLevel))
			{
				_ShopLevel = conv_ShopLevel;
			}
			else
			{
				Debug.LogError("Failed To Convert _ShopLevel string: "+ __ShopLevel + " to int");
			}
		}
		
		public int Length { get { return 4; } }
		
		public string this[int i]
		{
			get { return GetStringDataByIndex(i); }
		}

		public string GetStringDataByIndex(int index)
		{
			String val = String.Empty;

			switch(index)
			{
				case 0:
					// Numeric columns are rebuilt from the parsed int, so a cell written "1,200"
					// comes back as "1200", and a cell that failed to parse comes back as "0".
					val = _ProductID.ToString();
					break;
				case 1:
					val = _Name.ToString();
					break;
				case 2:
					val = _Type.ToString();
					break;
				case 3:
					val = _ShopLevel.ToString();
					break;
			}
			
			return val;
		}

		public string GetStringData(string colID)
		{
			String val = String.Empty;

			switch(colID)
			{
				case "ProductID":
					val = _ProductID.ToString();
					break;
				case "Name":
					val = _Name.ToString();
					break;
				case "Type":
					val = _Type.ToString();
					break;
				case "ShopLevel":
					val = _ShopLevel.ToString();
					break;
			}
			
			return val;
		}

		public override string ToString()
		{
			String val = String.Empty;
			val += "{ProductID : " + _ProductID.ToString() +"} ";
			val += "{Name : " + _Name.ToString() +"} ";
			val += "{Type : " + _Type.ToString() +"} ";
			val += "{ShopLevel : " + _ShopLevel.ToString() +"} ";
			return val;
		}

	}
}

namespace Google2u
{
	/// <summary>
	/// One row of the shops sheet. Every column except Name goes through the same
	/// parse-or-log-and-keep-0 rule.
	/// </summary>
	[Serializable]
	public class ShopsRow : IGoogle2uRow
	{
		public int _ShopID;
		public String _Name;
		public int _UnlockLevel;
		public int _Cost;
		public int _TableSize;
		
		public ShopsRow(string __ID,
		                string __ShopID, 
		                string __Name, 
		                string __UnlockLevel, 
		                string __Cost, 
		                string __TableSize)
		{
			int conv_ShopID;
			if(int.TryParse(__ShopID, NumberStyles.Any, CultureInfo.InvariantCulture, out conv_ShopID))
			{
				_ShopID = conv_ShopID;
			}
			else
			{
				Debug.LogError("Failed To Convert _ShopID string: "+ __ShopID + " to int");
			}
			_Name = __Name.Trim();
			int conv_UnlockLevel;
			if(int.TryParse(__UnlockLevel, NumberStyles.Any, CultureInfo.InvariantCulture, out conv_UnlockLevel))
			{
				_UnlockLevel = conv_UnlockLevel;
			}
			else
			{
				Debug.LogError("Failed To Convert _UnlockLevel string: "+ __UnlockLevel + " to int");
			}
			int conv_Cost;
			if(int.TryParse(__Cost, NumberStyles.Any, CultureInfo.InvariantCulture, out conv_Cost))
			{
				_Cost = conv_Cost;
			}
			else
			{
				Debug.LogError("Failed To Convert _Cost string: "+ __Cost + " to int");
			}
			int conv_TableSize;
			if(int.TryParse(__TableSize, NumberStyles.Any, CultureInfo.InvariantCulture, out conv_TableSize))
			{
				_TableSize = conv_TableSize;
			}
			else
			{
				Debug.LogError("Failed To Convert _TableSize string: "+ __TableSize + " to int");
			}
		}
		
		public int Length { get { return 5; } }
		
		public string this[int i]
		{
			get { return GetStringDataByIndex(i); }
		}

		/// <summary>
		/// Index order is ShopID, Name, UnlockLevel, Cost, TableSize. Any other index gives an
		/// empty string.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			String val = String.Empty;

			switch(index)
			{
				case 0:
					val = _ShopID.ToString();
					break;
				case 1:
					val = _Name.ToString();
					break;
				case 2:
					val = _UnlockLevel.ToString();
					break;
				case 3:
					val = _Cost.ToString();
					break;
				case 4:
					val = _TableSize.ToString();
					break;
			}
			
			return val;
		}

		public string GetStringData(string colID)
		{
			String val = String.Empty;

			switch(colID)
			{
				case "ShopID":
					val = _ShopID.ToString();
					break;
				case "Name":
					val = _Name.ToString();
					break;
				case "UnlockLevel":
					val = _UnlockLevel.ToString();
					break;
				case "Cost":
					val = _Cost.ToString();
					break;
				case "TableSize":
					val = _TableSize.ToString();
					break;
			}
			
			return val;
		}

		public override string ToString()
		{
			String val = String.Empty;
			val += "{ShopID : " + _ShopID.ToString() +"} ";
			val += "{Name : " + _Name.ToString() +"} ";
			val += "{UnlockLevel : " + _UnlockLevel.ToString() +"} ";
			val += "{Cost : " + _Cost.ToString() +"} ";
			val += "{TableSize : " + _TableSize.ToString() +"} ";
			return val;
		}

	}
}

namespace Google2u
{
	/// <summary>
	/// One row of the text ads sheet. Only TextAD_ID is numeric. Value, URL and OS are stored as
	/// trimmed text and must not be null.
	/// </summary>
	[Serializable]
	public class TextADsRow : IGoogle2uRow
	{
		public int _TextAD_ID;
		public String _Value;
		public String _URL;
		public String _OS;
		
		public TextADsRow(string __ID,
		                string __TextAD_ID, 
		                string __Value, 
		                string __URL, 
		                string __OS)
		{
			int conv_TextAD_ID;
			if(int.TryParse(__TextAD_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out conv_TextAD_ID))
			{
				_TextAD_ID = conv_TextAD_ID;
			}
			else
			{
				Debug.LogError("Failed To Convert _TextAD_ID string: "+ __TextAD_ID + " to int");
			}
			_Value = __Value.Trim();
			_URL = __URL.Trim();
			_OS = __OS.Trim();
		}
		
		public int Length { get { return 4; } }
		
		public string this[int i]
		{
			get { return GetStringDataByIndex(i); }
		}

		public string GetStringDataByIndex(int index)
		{
			String val = String.Empty;

			switch(index)
			{
				case 0:
					val = _TextAD_ID.ToString();
					break;
				case 1:
					val = _Value.ToString();
					break;
				case 2:
					val = _URL.ToString();
					break;
				case 3:
					val = _OS.ToString();
					break;
			}
			
			return val;
		}

		public string GetStringData(string colID)
		{
			String val = String.Empty;

			switch(colID)
			{
				case "TextAD_ID":
					val = _TextAD_ID.ToString();
					break;
				case "Value":
					val = _Value.ToString();
					break;
				case "URL":
					val = _URL.ToString();
					break;
				case "OS":
					val = _OS.ToString();
					break;
			}
			
			return val;
		}

		public override string ToString()
		{
			String val = String.Empty;
			val += "{TextAD_ID : " + _TextAD_ID.ToString() +"} ";
			val += "{Value : " + _Value.ToString() +"} ";
			val += "{URL : " + _URL.ToString() +"} ";
			val += "{OS : " + _OS.ToString() +"} ";
			return val;
		}

	}
}

namespace Google2u
{
	/// <summary>
	/// One row of the tips sheet. Index 0 is TipsID and index 1 is Value. Any other index or column
	/// name returns an empty string.
	/// </summary>
	[Serializable]
	public class TipsRow : IGoogle2uRow
	{
		public int _TipsID;
		public String _Value;
		
		public TipsRow(string __ID,
		                string __TipsID, 
		                string __Value)
		{
			int conv_TipsID;
			if(int.TryParse(__TipsID, NumberStyles.Any, CultureInfo.InvariantCulture, out conv_TipsID))
			{
				_TipsID = conv_TipsID;
			}
			else
			{
				Debug.LogError("Failed To Convert _TipsID string: "+ __TipsID + " to int");
			}
			_Value = __Value.Trim();
		}
		
		public int Length { get { return 2; } }
		
		public string this[int i]
		{
			get { return GetStringDataByIndex(i); }
		}

		public string GetStringDataByIndex(int index)
		{
			String val = String.Empty;

			switch(index)
			{
				case 0:
					val = _TipsID.ToString();
					break;
				case 1:
					val = _Value.ToString();
					break;
			}
			
			return val;
		}

		public string GetStringData(string colID)
		{
			String val = String.Empty;

			switch(colID)
			{
				case "TipsID":
					val = _TipsID.ToString();
					break;
				case "Value":
					val = _Value.ToString();
					break;
			}
			
			return val;
		}

		public override string ToString()
		{
			String val = String.Empty;
			val += "{TipsID : " + _TipsID.ToString() +"} ";
			val += "{Value : " + _Value.ToString() +"} ";
			return val;
		}

	}
}
