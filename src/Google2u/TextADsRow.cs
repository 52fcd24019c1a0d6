/*
 * Builds one text-ad row. The ID is parsed as an integer with the invariant culture, while value,
 * URL and OS stay as trimmed text with no further checking. A failed ID parse logs an error and
 * leaves the ID at 0. The stored cells can then be read by position, by column name, or as a
 * single line.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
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
			// An empty ID cell fails the parse, so every row without an ID ends up with ID 0.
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

			// The switch is case-sensitive on the column name; any other name returns the empty
			// string.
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
