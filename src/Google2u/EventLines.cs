/*
 * Holds the event chat script as a list of EventLinesRow, built once in speaking order and exposed
 * through a lazily created singleton. There is no row lookup, so callers walk Rows.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// Event chat lines per customer. "Send" is spoken by the customer, "Reply" by the player.
	/// </summary>
	public sealed class EventLines
	{
		public List<EventLinesRow> Rows = new List<EventLinesRow>();
		/// <summary>
		/// Every row belongs to customer 10. Speakers alternate, starting and ending with Send, so
		/// each player Reply sits between two customer lines.
		/// </summary>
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
