/*
 * Provides 22 tip text rows as a singleton built on first access, with lookup by ID name or by
 * rowIds value. The constructor appends rows in ID order, so ID_n sits at Rows[n-1] and at rowIds
 * value n-1, and every lookup relies on that match. String lookups pass through Enum.Parse before
 * indexing, while enum lookups index directly.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Google2u;

namespace Google2u{
	public sealed class Tips : IGoogle2uDB 
	{
		/// <summary>
		/// Has the same order and length as rowIds and Rows, so adding a tip means extending all
		/// three together.
		/// </summary>
		public string[] rowNames = new string[]{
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
			"ID_22",
		};
		public List<TipsRow> Rows = new List<TipsRow>();
		public enum rowIds
		{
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
			ID_22, 
		}
		/// <summary>
		/// Most tip strings embed a \n escape and so hold two lines of text. ID_5, ID_7, ID_8,
		/// ID_10 and ID_13 have none and stay on one line.
		/// </summary>
		private Tips() { 
			Rows.Add(new TipsRow("ID_1", "1", "商品のレベルはまんべんなくあげて\nいくといいよ！"));
			Rows.Add(new TipsRow("ID_2", "2", "ヒロ様は店舗レベルが上がると\n来店頻度があがってくるよ！"));
			Rows.Add(new TipsRow("ID_3", "3", "SNSでの営業は1日に1回しか\nすることができないよ！"));
			Rows.Add(new TipsRow("ID_4", "4", "1億円を貯めて\nしずくの夢を叶えてあげよう！"));
			Rows.Add(new TipsRow("ID_5", "5", "イベントを効果的に使おう！"));
			Rows.Add(new TipsRow("ID_6", "6", "お店を改装すると商品がいっぱい\n配置されるよ！"));
			Rows.Add(new TipsRow("ID_7", "7", "Twitterをチェックしよう！"));
			Rows.Add(new TipsRow("ID_8", "8", "しずくのLINEスタンプ販売中！"));
			Rows.Add(new TipsRow("ID_9", "9", "商品がたくさんある時は指を\nスライドさせよう！"));
			Rows.Add(new TipsRow("ID_10", "10", "ボーイからの報告をチェックしよう！"));
			Rows.Add(new TipsRow("ID_11", "11", "3億円貯めると新しいカードが\nもらえるよ！"));
			Rows.Add(new TipsRow("ID_12", "12", "すべてのカードを集めるとコンプリート\nカードがもらえるよ！"));
			Rows.Add(new TipsRow("ID_13", "13", "ハートを集めるとなにか起こるかも！"));
			Rows.Add(new TipsRow("ID_14", "14", "ヒロ様イベントには開放してある商品が\n出てくるよ！"));
			Rows.Add(new TipsRow("ID_15", "15", "「おねがいしまーす！」の合図で、\nお客様が変わってしまうよ！"));
			Rows.Add(new TipsRow("ID_16", "16", "お客様が変わる前に\n商品をすべて集めよう！"));
			Rows.Add(new TipsRow("ID_17", "17", "店舗改装には魅力度を上げておかないと\n改装できないよ！"));
			Rows.Add(new TipsRow("ID_18", "18", "店舗改装すると、商品がたくさん\n置けるよ！"));
			Rows.Add(new TipsRow("ID_19", "19", "チャットページの右上に\nアルバムがあるよ！"));
			Rows.Add(new TipsRow("ID_20", "20", "特典付きアイテムを買うと\nしずくからカード付きで報告があるよ！"));
			Rows.Add(new TipsRow("ID_21", "21", "魅力度が上がると、\nしずくの衣装も変わるよ！"));
			Rows.Add(new TipsRow("ID_22", "22", "ダイヤを使うとヒロ様を\n呼ぶことができるよ！"));
			
		}

		public static Tips Instance
		{
			get 
			{
				return NestedTips.instance;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{
				// For example, "ID_22" parses to value 21, the last index of the 22-entry list.
				// Enum.Parse also accepts numbers, so "22" parses too, but no row has that index.
				// The list then throws ArgumentOutOfRangeException, which is an ArgumentException,
				// so it is logged here and null comes back.
				genRow = Rows[(int)(Tips.rowIds)Enum.Parse(typeof(Tips.rowIds), in_RowString)];
			}
			catch (System.ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return genRow;
		}
		
		public IGoogle2uRow GetGenRow(Tips.rowIds in_RowID)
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
		
		public TipsRow GetRow(Tips.rowIds in_RowID)
		{ 
			TipsRow spreadSheetRow = null; 
			try
			{ 
				// The rowIds value is used directly as the list index, with no parsing step.
				spreadSheetRow = Rows[(int)in_RowID];
			} 
			catch (System.Collections.Generic.KeyNotFoundException ex) 
			{ 
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			} 
			return spreadSheetRow; 
		}
		
		public TipsRow GetRow(string in_RowString)
		{
			TipsRow spreadSheetRow = null;
			try
			{
				spreadSheetRow = Rows[(int)(Tips.rowIds)Enum.Parse(typeof(Tips.rowIds), in_RowString)];
			}
			catch (System.ArgumentException e)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return spreadSheetRow;
		}

		class NestedTips
		{
			internal static readonly Tips instance;
			/// <summary>
			/// Assigning the readonly field here fixes the single Tips instance for the life of the
			/// application domain.
			/// </summary>
			static NestedTips()  
			{
				instance = new Tips();
			}
		}

	}
}
