/*
 * Holds a fixed table of 44 tutorial dialogue rows, built once by a private constructor and shared
 * through a single static instance. Each row gets its ID name from rowNames, its own index as a
 * string, a message, two numeric strings and a speaker name. Lookups by enum value or by name turn
 * into an index into Rows. That only works because each rowIds value equals the position at which
 * the matching row was added. Failed name lookups are logged through Unity's debug log and return
 * null instead of throwing.
 */
using System.Collections.Generic;
using Google2u;

namespace Google2u
{
	public sealed class Tutorials : IGoogle2uDB
	{
		/// <summary>
		/// Entries line up by position with rowIds and with the order of the Rows.Add calls. The
		/// constructor reads rowNames[i], which works because field initializers run before the
		/// constructor body.
		/// </summary>
		public string[] rowNames = new string[]{"ID_0","ID_1","ID_2","ID_3","ID_4","ID_5","ID_6","ID_7","ID_8","ID_9","ID_10","ID_11","ID_12","ID_13","ID_14","ID_15","ID_16","ID_17","ID_18","ID_19","ID_20","ID_21","ID_22","ID_23","ID_24","ID_25","ID_26","ID_27","ID_28","ID_29","ID_30","ID_31","ID_32","ID_33","ID_34","ID_35","ID_36","ID_37","ID_38","ID_39","ID_40","ID_41","ID_42","ID_43",};
		/// <summary>
		/// Filled only by the constructor. Index i holds the row named rowNames[i], so reordering
		/// or removing an Add call shifts every later lookup.
		/// </summary>
		public List<TutorialsRow> Rows = new List<TutorialsRow>();
		
		/// <summary>
		/// Each value is used directly as a list index, so it must equal the row's insertion
		/// position. For example, ID_5 casts to 5 and Rows[5] is the row whose second argument is
		/// "5".
		/// </summary>
		public enum rowIds 
		{
			ID_0 = 0,
			ID_1 = 1,
			ID_2 = 2,
			ID_3 = 3,
			ID_4 = 4,
			ID_5 = 5,
			ID_6 = 6,
			ID_7 = 7,
			ID_8 = 8,
			ID_9 = 9,
			ID_10 = 10,
			ID_11 = 11,
			ID_12 = 12,
			ID_13 = 13,
			ID_14 = 14,
			ID_15 = 15,
			ID_16 = 16,
			ID_17 = 17,
			ID_18 = 18,
			ID_19 = 19,
			ID_20 = 20,
			ID_21 = 21,
			ID_22 = 22,
			ID_23 = 23,
			ID_24 = 24,
			ID_25 = 25,
			ID_26 = 26,
			ID_27 = 27,
			ID_28 = 28,
			ID_29 = 29,
			ID_30 = 30,
			ID_31 = 31,
			ID_32 = 32,
			ID_33 = 33,
			ID_34 = 34,
			ID_35 = 35,
			ID_36 = 36,
			ID_37 = 37,
			ID_38 = 38,
			ID_39 = 39,
			ID_40 = 40,
			ID_41 = 41,
			ID_42 = 42,
			ID_43 = 43,
		}
		
		/// <summary>
		/// The constructor is private, so the nested holder is the only place an instance is
		/// created. Rows are appended strictly in order 0 through 43, and that order is what
		/// defines their indexes.
		/// </summary>
		private Tutorials()
		{
			Rows.Add(new TutorialsRow(rowNames[0],"0","はじめまして。このお店のボーイです。\n新しい店長ですね！\n担当する女の子の紹介やお店の運営に関して私が説明させていただきます。","0","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[1],"1","私の名前は、しずく。\nパティシエになりたくて、学校に通いたいんだけどお金がなくて、キャバクラで働くことにしたんだ。","1","1","しずく"));
			Rows.Add(new TutorialsRow(rowNames[2],"2","今まではメイドカフェで働いてたけど、キャバクラのお客さまって怖い人多いのかな、不安・・・","1","2","しずく"));
			Rows.Add(new TutorialsRow(rowNames[3],"3","担当の店長さんってどんな人だろう・・・","1","3","しずく"));
			Rows.Add(new TutorialsRow(rowNames[4],"4","店長、今日から入る「しずく」さんです。\n担当になりますのでよろしくお願いします。","2","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[5],"5","今日から入る「しずく」です。\n店長さんのお名前は？","3","1","しずく"));
			// The <name> token is stored verbatim; nothing in this class replaces it.
			Rows.Add(new TutorialsRow(rowNames[6],"6","ありがとうございます。\n<name>、よろしくお願いします。","4","1","しずく"));
			Rows.Add(new TutorialsRow(rowNames[7],"7","なんか学校に通ってるんだって？","5","1","店長"));
			Rows.Add(new TutorialsRow(rowNames[8],"8","私、パティシエになりたいんです。","6","1","しずく"));
			Rows.Add(new TutorialsRow(rowNames[9],"9","学校に通いながらは大変だよ？","7","1","店長"));
			Rows.Add(new TutorialsRow(rowNames[10],"10","なにかあったらすぐに相談してね。","7","2","店長"));
			Rows.Add(new TutorialsRow(rowNames[11],"11","ありがとう！がんばります！","8","1","しずく"));
			Rows.Add(new TutorialsRow(rowNames[12],"12","店長、お客様がいらっしゃいました。説明させていただきます。","9","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[13],"13","しずくさんには、時間いっぱいお客様の接客をしていただきます。\n店長には出てくる商品をタップしてもらいます。\n実際に商品をタップしてみましょう。","10","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[14],"14","時間になると他のテーブルへ移動になります。\nそれまでにテーブルの商品は全部タップして、なくしましょう。","11","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[15],"15","タップするとどんどん売上があがっていきます。\nタップしてくださいね！","11","2","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[16],"16","ハートボタンを押すとハートのメータが溜まって\nいきます。\nメータがいっぱいになると、お客さまが好きな\nメニューから一番高い物を注文してくれます。","12","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[17],"17","どんどんハートをタップしておねだりするのが\n早く稼ぐコツです！\nそれでは実際にハートをタップしてみてください！","12","2","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[18],"18","たくさんタップすると２人の間にもハートが出てきます。\n今度はたくさんタップしてそのハートもタップしてみてください。","13","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[19],"19","飛んでいくハートは多めにメータが溜まります。\n画面の外に飛んでいく前に捕まえてください。","14","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[20],"20","このお店にはヒロ様という名前の、お金持ちのお客様３人が\n変わるがわるいらっしゃいます。\nフラッとお店に来られますが、電話でお呼びすることもできます。","15","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[21],"21","お呼びするためには、アイテムが必要なのですが、\n今回は特別に１つプレゼントするので、さっそく\nヒロ様を呼んでみましょう！","15","2","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[22],"22","ヒロ様は短い時間で大量に注文されるので、\n頑張って全部タップしてくださいね！\nコツは複数の指でスライドさせていくことです。","16","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[23],"23","たくさん売上が上がりましたね！\n困った時はヒロ様をお呼びしましょう。","17","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[24],"24","ところで店長、しずくさんですが今のままだとキャバ嬢っぽくなく、メイドさんなので、しずくさんに化粧品を\n買ってあげてはどうでしょう？","17","2","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[25],"25","「魅力度」をタップしてください。","17","3","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[26],"26","光っているアイテムが購入できるアイテムです。\n今回は「化粧品」を購入します、しずくさんの魅力をアップさせましょう。","18","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[27],"27","しずくさんの魅力が上がりましたね！\nしずくさんから報告があると思いますよ。","19","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[28],"28","チャット画面を開いてみましょう。","19","2","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[29],"29","これからも報告があると思いますので、\n忘れずにメッセージをチェックしてくださいね。","20","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[30],"30","次は「お客さま」一覧です。\n「？」になっているお客様は、まだ来店いただけない状態のお客さまです。","21","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[31],"31","それぞれ好みのメニューがあるので、シルエットになっている商品を仕入れてあげましょう！","22","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[32],"32","こちらのお客様は、あとひとつ商品を仕入れると来店されるようです。","22","2","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[33],"33","「商品一覧」から仕入れ商品を購入してみましょう\n商品の質をあげると、売価も上がっていきます。","23","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[34],"34","「マルオタクヤ」様が来店可能になりました。\nさっそくこれからご来店されるとのことです。","24","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[35],"35","つぎに「店舗改装」をタップしてください。","25","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[36],"36","店舗を改装するとテーブルに配置できる商品の数が増えます。\nソファーの色も変わるみたいですね。","26","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[37],"37","さっそく店舗を改装してみましょう！","26","2","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[38],"38","店舗の改装をするとより良いメニューを\n仕入れることができます。","27","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[39],"39","営業もオーナーの重要なお仕事です。\nTwitterやFacebookを利用して、お店の宣伝を\nお願いします。","28","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[40],"40","ヒロ様を特別に呼べるアイテムがプレゼントされますので１日１回忘れずにお願いします。","29","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[41],"41","最後に...\nこれも大事なことですが、商品のレベルをアップさせてみましょう！","30","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[42],"42","商品の売価が上がりました。\nそれぞれ商品のレベルを10になるように\n上げていくと、効率よく経営することが\nできると思います。","31","1","ボーイ"));
			Rows.Add(new TutorialsRow(rowNames[43],"43","それでは、あとのことはお任せ致します。","32","1","ボーイ"));
		}
		
		/// <summary>
		/// Returns the holder's static readonly field. The runtime runs that initializer at most
		/// once, so every caller shares the same table.
		/// </summary>
		public static Tutorials Instance
		{
			get { return NestedTutorials.instance; }
		}
		
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow row = null;
			try
			{
				// Enum.Parse is case-sensitive and also accepts numeric strings. "ID_3" gives 3
				// and returns Rows[3]. "id_3" throws ArgumentException, which is logged, and null
				// is returned. "99" parses to 99, and the resulting ArgumentOutOfRangeException
				// from the list indexer is also an ArgumentException, so it takes the same logged,
				// null-returning path.
				row = Rows[(int) System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return row;
		}

		/// <summary>
		/// Skips any parsing and casts the enum value straight to an index. It returns the same row
		/// as GetRow(rowIds), typed as the interface.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow row = null;
			try
			{
				row = Rows[(int) in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException ex)
			{
				UnityEngine.Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return row;
		}
		
		/// <summary>
		/// Same lookup as the interface overload but typed as TutorialsRow, so callers get the
		/// row's concrete members without casting.
		/// </summary>
		public TutorialsRow GetRow(rowIds in_RowID)
		{
			TutorialsRow row = null;
			try
			{
				row = Rows[(int) in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException ex)
			{
				UnityEngine.Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return row;
		}

		/// <summary>
		/// Typed counterpart of GetGenRow(string), with the same parse rules and the same
		/// null-on-failure behaviour.
		/// </summary>
		public TutorialsRow GetRow(string in_RowString) 
		{
			TutorialsRow row = null;
			try
			{
				row = Rows[(int) System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return row;
		}
		
		/// <summary>
		/// Holder class whose static field creates the single Tutorials instance, keeping
		/// construction out of the outer class's own static initialization.
		/// </summary>
		private class NestedTutorials
		{
			internal static readonly Tutorials instance = new Tutorials();
		}
	}
}
