using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// Event chat lines per customer. "Send" is spoken by the customer, "Reply" by the player.
	/// </summary>
	public sealed class EventLines : IGoogle2uDB
	{
		public string[] rowNames = new string[]{
			"ID_1",
			"ID_2",
			"ID_3",
			"ID_4",
			"ID_5",
			"ID_6",
			"ID_7",
		};
		public List<EventLinesRow> Rows = new List<EventLinesRow>();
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
		private EventLines()
		{
			Rows.Add(new EventLinesRow("ID_1", "1", "10", "Send", "はじめまして、るいです。しずくの先輩やってます。"));
			Rows.Add(new EventLinesRow("ID_2", "2", "10", "Reply", "はじめまして。しずくがお世話になってます。"));
			Rows.Add(new EventLinesRow("ID_3", "3", "10", "Send", "店長のお店、最近すごく評判いいね。"));
			Rows.Add(new EventLinesRow("ID_4", "4", "10", "Reply", "ありがとう。みんなのおかげだよ。"));
			Rows.Add(new EventLinesRow("ID_5", "5", "10", "Send", "しずくが楽しそうに働いてるから、私も来ちゃった。"));
			Rows.Add(new EventLinesRow("ID_6", "6", "10", "Reply", "ぜひ一緒に働いてほしいな。"));
			Rows.Add(new EventLinesRow("ID_7", "7", "10", "Send", "ふふ、じゃあ今日からよろしくね、店長。"));
		}

		public static EventLines Instance
		{
			get
			{
				return NestedEventLines.instance;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{
				genRow = Rows[(int)(EventLines.rowIds)Enum.Parse(typeof(EventLines.rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return genRow;
		}

		public IGoogle2uRow GetGenRow(EventLines.rowIds in_RowID)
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

		public EventLinesRow GetRow(EventLines.rowIds in_RowID)
		{
			EventLinesRow spreadSheetRow = null;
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

		public EventLinesRow GetRow(string in_RowString)
		{
			EventLinesRow spreadSheetRow = null;
			try
			{
				spreadSheetRow = Rows[(int)(EventLines.rowIds)Enum.Parse(typeof(EventLines.rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return spreadSheetRow;
		}

		class NestedEventLines
		{
			internal static readonly EventLines instance;
			static NestedEventLines()
			{
				instance = new EventLines();
			}
		}
	}
}
