/*
 * Diamond pack table: seven DiasRow entries built once by a private constructor and held in a
 * lazily created singleton. GetRow reads them by using the rowIds value as the list index.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// Diamond packs. ID_7 is the once-only first purchase pack. The last digit of each identifier
	/// names the pack in the store (0 = first purchase, 1-5 = 1/6/12/30/60, 6 = 125).
	/// </summary>
	public sealed class Dias
	{
		public List<DiasRow> Rows = new List<DiasRow>();
		public enum rowIds
		{
			ID_1,
			ID_2,
			ID_3,
			ID_4,
			ID_5,
			ID_6,
			ID_7,
		}
		/// <summary>
		/// Order matches rowIds, so ID_7 (value 6) is Rows[6]. It is the only row whose last column
		/// is TRUE. Its third column, 8, falls outside the 1-to-125 run of the other six rows.
		/// </summary>
		private Dias()
		{
			Rows.Add(new DiasRow("ID_1", "1", "1", "0", "120", "jp.calnoTor.club.dia1", "FALSE"));
			Rows.Add(new DiasRow("ID_2", "2", "6", "0", "600", "jp.calnoTor.club.dia2", "FALSE"));
			Rows.Add(new DiasRow("ID_3", "3", "12", "0", "1200", "jp.calnoTor.club.dia3", "FALSE"));
			Rows.Add(new DiasRow("ID_4", "4", "30", "0", "2900", "jp.calnoTor.club.dia4", "FALSE"));
			Rows.Add(new DiasRow("ID_5", "5", "60", "0", "5800", "jp.calnoTor.club.dia5", "FALSE"));
			Rows.Add(new DiasRow("ID_6", "6", "125", "0", "11800", "jp.calnoTor.club.dia6", "FALSE"));
			Rows.Add(new DiasRow("ID_7", "7", "8", "0", "120", "jp.calnoTor.club.dia0", "TRUE"));
		}

		public static Dias Instance
		{
			get
			{
				return NestedDias.instance;
			}
		}

		public DiasRow GetRow(Dias.rowIds in_RowID)
		{
			DiasRow spreadSheetRow = null;
			try
			{
				// The enum value itself is the index, with no name parsing as in the customer
				// table.
				spreadSheetRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return spreadSheetRow;
		}

		class NestedDias
		{
			internal static readonly Dias instance;
			static NestedDias()
			{
				instance = new Dias();
			}
		}
	}
}
