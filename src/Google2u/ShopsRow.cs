/*
 * Builds one shop row from five text cells: shop ID, unlock level, cost and table size are parsed
 * as integers with the invariant culture, and the name is trimmed. Each failed parse logs an error
 * naming the field and the raw text, then leaves that field at 0, so one bad cell doesn't prevent
 * the others from being read. The indexer, GetStringDataByIndex, GetStringData and ToString all
 * render the stored values back to text. Numbers come back without any formatting the cell had.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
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
			// A cost written as "1,500" parses to 1500 and is later returned as "1500"; text such
			// as "free" fails and leaves _Cost at 0.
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

		public string GetStringDataByIndex(int index)
		{
			String val = String.Empty;

			// Positions 0 to 4 follow Length in declaration order; index 5 or any negative index
			// returns the empty string.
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
			// The result reads like "{ShopID : 1} {Name : ...} ..." with a trailing space after
			// the last brace.
			val += "{ShopID : " + _ShopID.ToString() +"} ";
			val += "{Name : " + _Name.ToString() +"} ";
			val += "{UnlockLevel : " + _UnlockLevel.ToString() +"} ";
			val += "{Cost : " + _Cost.ToString() +"} ";
			val += "{TableSize : " + _TableSize.ToString() +"} ";
			return val;
		}

	}
}
