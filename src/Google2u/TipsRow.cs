/*
 * Builds one tip row from an ID, parsed as an integer with the invariant culture, and a trimmed
 * text value. A failed parse is logged and leaves the ID at 0. Both cells can be read back by
 * position 0 or 1, by column name, or through ToString.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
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

			// Index 2 or beyond, matching a Length of 2, returns the empty string.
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
