/*
 * Holds one typed row of four columns: two integers parsed with the invariant culture and two
 * strings stored trimmed. A number that fails to parse is logged and its field stays 0. Reads go
 * through the indexer, GetStringDataByIndex, GetStringData or ToString, all of which turn the
 * stored values back into strings.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
	[Serializable]
	public class EventLinesRow : IGoogle2uRow
	{
		public int _EventLineID;
		public int _CustomerID;
		public string _Type;
		public string _Value;

		public EventLinesRow(string __ID, string __EventLineID, string __CustomerID, string __Type, string __Value)
		{
			int temp_int;
			// NumberStyles.Any also allows whitespace and thousands separators, so " 1,000 " gives
			// 1000.
			if(int.TryParse(__EventLineID, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_EventLineID = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _EventLineID string: " + __EventLineID + " to int");
			}

			if(int.TryParse(__CustomerID, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_CustomerID = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _CustomerID string: " + __CustomerID + " to int");
			}


			// Type and Value are kept as trimmed text with no parsing, so any string, even an
			// empty one, is accepted; a null argument throws.
			_Type = __Type.Trim();



			_Value = __Value.Trim();

		}


		public int Length
		{
			get
			{
				return 4;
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
	
			// Indices 0 to 3 follow the column order counted by Length; any other index returns an
			// empty string.
			switch(index) 
			{
				case 0:
					retVal =  _EventLineID.ToString();
					break;
 
				case 1:
					retVal =  _CustomerID.ToString();
					break;
 
				case 2:
					retVal =  _Type.ToString();
					break;
 
				case 3:
					retVal =  _Value.ToString();
					break;
 
			}
			return retVal;
		}

		public string GetStringData( string colID )
		{
			string retVal = string.Empty;
	
			// Column names are matched exactly and with case; an unknown name returns an empty
			// string.
			switch(colID) 
			{
				case "EventLineID":
					retVal =  _EventLineID.ToString();
					break;
 
				case "CustomerID":
					retVal =  _CustomerID.ToString();
					break;
 
				case "Type":
					retVal =  _Type.ToString();
					break;
 
				case "Value":
					retVal =  _Value.ToString();
					break;
 
			}
			return retVal;
		}

		public override string ToString()
		{
			string retVal = string.Empty;
			retVal += "{EventLineID : " + _EventLineID.ToString() + "} ";
 
			retVal += "{CustomerID : " + _CustomerID.ToString() + "} ";
 
			retVal += "{Type : " + _Type.ToString() + "} ";
 
			retVal += "{Value : " + _Value.ToString() + "} ";
 
			return retVal;
		}
	}
}
