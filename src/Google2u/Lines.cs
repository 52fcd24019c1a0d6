/*
 * Builds the chat script as LinesRow objects. Each row parses its two numeric columns with the
 * invariant culture and trims its three text columns. The Lines singleton holds all 102 rows in
 * LineID order, created once on the first read of Instance. Rows sharing an event type and value
 * sit next to each other, so one event's messages form a contiguous run of Rows. There is no
 * lookup method, so all reading goes through Rows.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u
{
	/// <summary>
	/// One chat message. MessageType is "Send", "Reply", "Image" or "Stamp".
	/// </summary>
	[Serializable]
	public class LinesRow
	{
		/// <summary>
		/// Equals the number after "ID_" for every row in this table.
		/// </summary>
		public int _LineID;
		/// <summary>
		/// One of "Level", "Items", "Event" or "Special". Together with _EventValue, it selects the
		/// run a message belongs to.
		/// </summary>
		public string _EventType;
		/// <summary>
		/// The level, item or event number; values 2 to 29 occur, each used by exactly one run.
		/// </summary>
		public int _EventValue;
		/// <summary>
		/// Stored trimmed, so " Send" and "Send" end up equal.
		/// </summary>
		public string _MessageType;
		/// <summary>
		/// Always a string, even for Image and Stamp rows, where it holds a number as text that the
		/// reader must convert.
		/// </summary>
		public string _MessageValue;

		/// <summary>
		/// Column strings come in sheet order. The first argument, the row name, is not stored in
		/// any field.
		/// </summary>
		public LinesRow(string __ID, string __LineID, string __EventType, string __EventValue, string __MessageType, string __MessageValue)
		{
			int temp_int;
			// NumberStyles.Any with the invariant culture accepts forms such as " 16 " or "1,000"
			// (giving 1000). When parsing fails, the error is logged and the field keeps its
			// default of 0, so a bad cell yields LineID 0 rather than an exception.
			if(int.TryParse(__LineID, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_LineID = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _LineID string: " + __LineID + " to int");
			}
			// Trim drops surrounding whitespace. A null argument makes Trim throw
			// NullReferenceException, so every text column must be at least an empty string.
			_EventType = __EventType.Trim();
			if(int.TryParse(__EventValue, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out temp_int))
			{
				_EventValue = temp_int;
			}
			else
			{
				Debug.LogError("Failed To Convert _EventValue string: " + __EventValue + " to int");
			}
			_MessageType = __MessageType.Trim();
			_MessageValue = __MessageValue.Trim();
		}
	}

	/// <summary>
	/// Chat messages from the girl, grouped by event type and value ("Level" 2-10, "Items" 11-15,
	/// "Event" 16-23, "Special" 24-29). Image values are illust IDs and Stamp values stamp numbers.
	/// </summary>
	public sealed class Lines
	{
		/// <summary>
		/// Filled once in LineID order. Event runs do not overlap, so the first and last row of a
		/// run bound it.
		/// </summary>
		public List<LinesRow> Rows = new List<LinesRow>();
		/// <summary>
		/// Every run starts with a Send, ends with exactly one Reply, and holds one Image whose
		/// value equals the run's event value; for example, Level 7 shows Image "7". Send and Stamp
		/// rows vary in number.
		/// </summary>
		private Lines()
		{
			// Level runs cover values 2 to 10, one for each charm level above the first in the
			// Levels table. Level 1 has no messages.
			Rows.Add(new LinesRow("ID_1", "1", "Level", "2", "Send", "店長！化粧品ありがとう！"));
			Rows.Add(new LinesRow("ID_2", "2", "Level", "2", "Send", "ちょっとだけキャバ嬢っぽくなれたかな？"));
			Rows.Add(new LinesRow("ID_3", "3", "Level", "2", "Image", "2"));
			Rows.Add(new LinesRow("ID_4", "4", "Level", "2", "Reply", "すごく似合ってるよ！"));
			Rows.Add(new LinesRow("ID_5", "5", "Level", "3", "Send", "ネイルしてもらったよ〜！"));
			Rows.Add(new LinesRow("ID_6", "6", "Level", "3", "Image", "3"));
			Rows.Add(new LinesRow("ID_7", "7", "Level", "3", "Stamp", "1"));
			Rows.Add(new LinesRow("ID_8", "8", "Level", "3", "Reply", "かわいいね！"));
			// The <name> token is stored as plain text inside the message; this table does nothing
			// to it. It also appears in LineIDs 31, 53, 76 and 96.
			Rows.Add(new LinesRow("ID_9", "9", "Level", "4", "Send", "<name>さん、美容室に行ってきたの！"));
			Rows.Add(new LinesRow("ID_10", "10", "Level", "4", "Send", "髪型どうかな？"));
			Rows.Add(new LinesRow("ID_11", "11", "Level", "4", "Image", "4"));
			Rows.Add(new LinesRow("ID_12", "12", "Level", "4", "Reply", "大人っぽくなったね。"));
			Rows.Add(new LinesRow("ID_13", "13", "Level", "5", "Send", "ヨガを始めたら体が軽くなったよ！"));
			Rows.Add(new LinesRow("ID_14", "14", "Level", "5", "Image", "5"));
			Rows.Add(new LinesRow("ID_15", "15", "Level", "5", "Reply", "無理しないでね。"));
			Rows.Add(new LinesRow("ID_16", "16", "Level", "6", "Send", "ドレスを選んでくれてありがとう！"));
			Rows.Add(new LinesRow("ID_17", "17", "Level", "6", "Image", "6"));
			Rows.Add(new LinesRow("ID_18", "18", "Level", "6", "Stamp", "2"));
			Rows.Add(new LinesRow("ID_19", "19", "Level", "6", "Reply", "お店でも人気者だね。"));
			Rows.Add(new LinesRow("ID_20", "20", "Level", "7", "Send", "ジュエリーなんて初めて…！"));
			Rows.Add(new LinesRow("ID_21", "21", "Level", "7", "Send", "大切にするね。"));
			Rows.Add(new LinesRow("ID_22", "22", "Level", "7", "Image", "7"));
			Rows.Add(new LinesRow("ID_23", "23", "Level", "7", "Reply", "よく似合ってる。"));
			Rows.Add(new LinesRow("ID_24", "24", "Level", "8", "Send", "新しい服でお出かけしたいな♪"));
			Rows.Add(new LinesRow("ID_25", "25", "Level", "8", "Image", "8"));
			Rows.Add(new LinesRow("ID_26", "26", "Level", "8", "Reply", "今度の休みに行こう。"));
			Rows.Add(new LinesRow("ID_27", "27", "Level", "9", "Send", "このバッグ、ずっと欲しかったの！"));
			Rows.Add(new LinesRow("ID_28", "28", "Level", "9", "Image", "9"));
			Rows.Add(new LinesRow("ID_29", "29", "Level", "9", "Stamp", "3"));
			Rows.Add(new LinesRow("ID_30", "30", "Level", "9", "Reply", "喜んでもらえてよかった。"));
			Rows.Add(new LinesRow("ID_31", "31", "Level", "10", "Send", "<name>さん、いつもありがとう。"));
			Rows.Add(new LinesRow("ID_32", "32", "Level", "10", "Send", "お店もお客さまも、みんな大好き！"));
			Rows.Add(new LinesRow("ID_33", "33", "Level", "10", "Image", "10"));
			Rows.Add(new LinesRow("ID_34", "34", "Level", "10", "Reply", "これからもよろしくね。"));
			// Items runs use values 11 to 15.
			Rows.Add(new LinesRow("ID_35", "35", "Items", "11", "Send", "スイーツの差し入れありがとう！"));
			Rows.Add(new LinesRow("ID_36", "36", "Items", "11", "Send", "パティシエの勉強にもなるよ！"));
			Rows.Add(new LinesRow("ID_37", "37", "Items", "11", "Image", "11"));
			Rows.Add(new LinesRow("ID_38", "38", "Items", "11", "Reply", "感想を聞かせてね。"));
			Rows.Add(new LinesRow("ID_39", "39", "Items", "12", "Send", "レアなチケット、手に入れてくれたの！？"));
			Rows.Add(new LinesRow("ID_40", "40", "Items", "12", "Image", "12"));
			Rows.Add(new LinesRow("ID_41", "41", "Items", "12", "Stamp", "4"));
			Rows.Add(new LinesRow("ID_42", "42", "Items", "12", "Reply", "一緒に行こう。"));
			Rows.Add(new LinesRow("ID_43", "43", "Items", "13", "Send", "花火、すっごくきれいだったね！"));
			Rows.Add(new LinesRow("ID_44", "44", "Items", "13", "Image", "13"));
			Rows.Add(new LinesRow("ID_45", "45", "Items", "13", "Reply", "また来年も来よう。"));
			Rows.Add(new LinesRow("ID_46", "46", "Items", "14", "Send", "こんな素敵な時計、いいの？"));
			Rows.Add(new LinesRow("ID_47", "47", "Items", "14", "Image", "14"));
			Rows.Add(new LinesRow("ID_48", "48", "Items", "14", "Reply", "頑張ってるご褒美だよ。"));
			Rows.Add(new LinesRow("ID_49", "49", "Items", "15", "Send", "新しいお部屋、広すぎてびっくり！"));
			Rows.Add(new LinesRow("ID_50", "50", "Items", "15", "Image", "15"));
			Rows.Add(new LinesRow("ID_51", "51", "Items", "15", "Stamp", "5"));
			Rows.Add(new LinesRow("ID_52", "52", "Items", "15", "Reply", "ゆっくり休んでね。"));
			// Event runs use values 16 to 23.
			Rows.Add(new LinesRow("ID_53", "53", "Event", "16", "Send", "<name>さん、お誕生日のお祝いありがとう！"));
			Rows.Add(new LinesRow("ID_54", "54", "Event", "16", "Send", "最高の誕生日になったよ。"));
			Rows.Add(new LinesRow("ID_55", "55", "Event", "16", "Image", "16"));
			Rows.Add(new LinesRow("ID_56", "56", "Event", "16", "Reply", "おめでとう、しずく。"));
			Rows.Add(new LinesRow("ID_57", "57", "Event", "17", "Send", "ドライブ楽しかったね！"));
			Rows.Add(new LinesRow("ID_58", "58", "Event", "17", "Image", "17"));
			Rows.Add(new LinesRow("ID_59", "59", "Event", "17", "Reply", "また海まで行こう。"));
			Rows.Add(new LinesRow("ID_60", "60", "Event", "18", "Send", "イルミネーション、夢みたいだった…"));
			Rows.Add(new LinesRow("ID_61", "61", "Event", "18", "Image", "18"));
			Rows.Add(new LinesRow("ID_62", "62", "Event", "18", "Stamp", "6"));
			Rows.Add(new LinesRow("ID_63", "63", "Event", "18", "Reply", "しずくの方がきれいだよ。"));
			Rows.Add(new LinesRow("ID_64", "64", "Event", "19", "Send", "振袖、似合ってるかな？"));
			Rows.Add(new LinesRow("ID_65", "65", "Event", "19", "Image", "19"));
			Rows.Add(new LinesRow("ID_66", "66", "Event", "19", "Reply", "とってもきれいだよ。"));
			Rows.Add(new LinesRow("ID_67", "67", "Event", "20", "Send", "るい先輩がお店に来てくれたよ！"));
			Rows.Add(new LinesRow("ID_68", "68", "Event", "20", "Send", "いろいろ教えてもらうんだ。"));
			Rows.Add(new LinesRow("ID_69", "69", "Event", "20", "Image", "20"));
			Rows.Add(new LinesRow("ID_70", "70", "Event", "20", "Reply", "心強いね。"));
			Rows.Add(new LinesRow("ID_71", "71", "Event", "21", "Send", "売上1億円だって！すごい！"));
			Rows.Add(new LinesRow("ID_72", "72", "Event", "21", "Image", "21"));
			Rows.Add(new LinesRow("ID_73", "73", "Event", "21", "Stamp", "7"));
			Rows.Add(new LinesRow("ID_74", "74", "Event", "21", "Reply", "しずくのおかげだよ。"));
			Rows.Add(new LinesRow("ID_75", "75", "Event", "22", "Send", "3億円…！夢みたい！"));
			Rows.Add(new LinesRow("ID_76", "76", "Event", "22", "Send", "<name>さんについてきてよかった。"));
			Rows.Add(new LinesRow("ID_77", "77", "Event", "22", "Image", "22"));
			Rows.Add(new LinesRow("ID_78", "78", "Event", "22", "Reply", "まだまだこれからだよ。"));
			Rows.Add(new LinesRow("ID_79", "79", "Event", "23", "Send", "カードを全部集めてくれたんだね！"));
			Rows.Add(new LinesRow("ID_80", "80", "Event", "23", "Image", "23"));
			Rows.Add(new LinesRow("ID_81", "81", "Event", "23", "Stamp", "8"));
			Rows.Add(new LinesRow("ID_82", "82", "Event", "23", "Reply", "思い出がいっぱいだね。"));
			// Special runs use values 24 to 29.
			Rows.Add(new LinesRow("ID_83", "83", "Special", "24", "Send", "ハッピーバレンタイン！手作りチョコだよ。"));
			Rows.Add(new LinesRow("ID_84", "84", "Special", "24", "Image", "24"));
			Rows.Add(new LinesRow("ID_85", "85", "Special", "24", "Reply", "ありがとう、大事に食べるね。"));
			Rows.Add(new LinesRow("ID_86", "86", "Special", "25", "Send", "コスプレしてみたよ！どうかな？"));
			Rows.Add(new LinesRow("ID_87", "87", "Special", "25", "Image", "25"));
			Rows.Add(new LinesRow("ID_88", "88", "Special", "25", "Reply", "新鮮でいいね！"));
			Rows.Add(new LinesRow("ID_89", "89", "Special", "26", "Send", "スカウトされちゃった…でもこのお店がいい！"));
			Rows.Add(new LinesRow("ID_90", "90", "Special", "26", "Image", "26"));
			Rows.Add(new LinesRow("ID_91", "91", "Special", "26", "Reply", "ずっといてほしいな。"));
			Rows.Add(new LinesRow("ID_92", "92", "Special", "27", "Send", "街で声をかけられて困っちゃった…"));
			Rows.Add(new LinesRow("ID_93", "93", "Special", "27", "Image", "27"));
			// Stamp numbers need not be unique: this run shows stamp 2, the same stamp as the
			// Level 6 run.
			Rows.Add(new LinesRow("ID_94", "94", "Special", "27", "Stamp", "2"));
			Rows.Add(new LinesRow("ID_95", "95", "Special", "27", "Reply", "何かあったらすぐ呼んでね。"));
			Rows.Add(new LinesRow("ID_96", "96", "Special", "28", "Send", "<name>さん、今日は二人でお出かけだね！"));
			Rows.Add(new LinesRow("ID_97", "97", "Special", "28", "Image", "28"));
			Rows.Add(new LinesRow("ID_98", "98", "Special", "28", "Reply", "楽しもう。"));
			Rows.Add(new LinesRow("ID_99", "99", "Special", "29", "Send", "いつも見守ってくれてありがとう。"));
			Rows.Add(new LinesRow("ID_100", "100", "Special", "29", "Send", "これからもそばにいてね。"));
			Rows.Add(new LinesRow("ID_101", "101", "Special", "29", "Image", "29"));
			Rows.Add(new LinesRow("ID_102", "102", "Special", "29", "Reply", "もちろんだよ。"));
		}

		/// <summary>
		/// The first read builds all 102 rows through the nested class below.
		/// </summary>
		public static Lines Instance
		{
			get
			{
				return NestedLines.instance;
			}
		}

		/// <summary>
		/// Its static constructor runs once, on first access to instance, so the table is created
		/// lazily and only once.
		/// </summary>
		class NestedLines
		{
			internal static readonly Lines instance;
			static NestedLines()
			{
				instance = new Lines();
			}
		}
	}
}
