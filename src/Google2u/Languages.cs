/*
 * UI text table. Each rowIds member names one row, and the member's numeric value is that row's
 * position in Rows. The private constructor fills Rows once, in the same order as the enum. A
 * nested class builds the single instance the first time Instance is read. GetRow returns a whole
 * row, and Google2uStringLocalize.GetLocalize then picks one language column from it by
 * SystemManager.Language. When GetRow gives null, GetLocalize returns an empty string instead.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// UI texts in four languages: Japanese, English, Simplified and Traditional Chinese. Row i is
	/// the row of rowIds value i.
	/// </summary>
	public sealed class Languages
	{
		/// <summary>
		/// Position in this public list is the only link between a row and its key. Inserting or
		/// removing entries here at run time shifts every later lookup.
		/// </summary>
		public List<LanguagesRow> Rows = new List<LanguagesRow>();
		/// <summary>
		/// The 95 members run in alphabetical order with values 0 to 94. A new key needs its row
		/// added at the same position in the constructor; otherwise every key after it returns its
		/// neighbour's texts.
		/// </summary>
		public enum rowIds
		{
			/// <summary>
			/// Value 0, so it reads Rows[0], the first row added below.
			/// </summary>
			AddDiamond,
			After,
			AllCardCollected,
			AmountOfMerchandise,
			AppDescLink,
			AppImprove,
			AppNameLong,
			AppQuitMessage,
			AtHand,
			BonusCard,
			Boy,
			CallUsingOneDIamond,
			CanCallTimes,
			Cancel,
			CharmLevelUp,
			CharmLevelUpItem,
			Close,
			ComeToTheStore,
			ContactUsUnderMessage,
			CurrentlyNotAvailable,
			Customers_Description_Rui_Before,
			Days,
			Diamond,
			DiamondAtHand,
			DiamondCalling,
			DontDisplayToday,
			EventTicket,
			FailedDownloadMessage,
			FirstTime,
			Get,
			GetMerchandise,
			Girl,
			GoodsArrived,
			GoodsArriving,
			HitHeartRepeatedly,
			InterstialAdStartBoy,
			InterstialAdStartDialog,
			KajitaCalling,
			KajitaCallingDiamond,
			KajitaComming,
			LikeMenu,
			MessageBossToWaiter1,
			MessageShopRemodeled,
			MessageWaiterToBoss1,
			MessageWaiterToBoss2,
			MessageWaiterToBoss3,
			MoneyAtHand,
			/// <summary>
			/// MoveClose has the same texts as Close but its own row, so editing one leaves the
			/// other unchanged.
			/// </summary>
			MoveClose,
			MoveReward,
			MovieMessage,
			MovieMessageTitle,
			MovieWatch,
			Mr,
			NameChanged,
			NetworkErrorMessage,
			No,
			NoDiamonds,
			NoItems,
			NormalCardsAmount,
			OneHundredMillion,
			OnlyOnce,
			OpenAlbumScreen,
			OpenChatScreen,
			Piece,
			PleaseWait,
			PrivilegeCardItem,
			Purchased,
			RequiredChameLevel,
			RequiredCharge,
			RequiredShopLevel,
			Retry,
			ReviewQuestion,
			ReviewReward,
			ReviewThanks,
			Shippingstatus,
			SpecialCards,
			StatusCharmLevelMax,
			StatusCharmScore,
			StatusNextLevel,
			TapHeart,
			TapHere,
			TapPhone,
			TapTheFloatingHeart,
			ThanksBirthDay,
			TheTopRank,
			ThreeHundredMillion,
			Time,
			TutorialMerchandiseFinger,
			TutorialRuiMessage1,
			TutorialRuiMessage2,
			TutorialWaiterMessage1,
			TutorialWaiterMessage2,
			Version,
			Yen,
			/// <summary>
			/// Last member, value 94, which pairs with the last row added below.
			/// </summary>
			Yes,
		}
		/// <summary>
		/// Each call passes the key, then the Japanese, English, simplified Chinese and traditional
		/// Chinese texts. GetRow never reads the key string; only the order of these calls ties a
		/// row to its member.
		/// </summary>
		private Languages()
		{
			// Texts with a {0} placeholder carry it in all four languages, so a single value can
			// be filled in whichever language is chosen. StatusNextLevel is the one row with two
			// placeholders, {0} and {1}.
			Rows.Add(new LanguagesRow("AddDiamond", "ダイヤを{0}個獲得しました！", "You got {0} diamonds!", "获得了{0}颗钻石！", "獲得了{0}顆鑽石！"));
			Rows.Add(new LanguagesRow("After", "あと", "Remaining", "剩余", "剩餘"));
			Rows.Add(new LanguagesRow("AllCardCollected", "全てのカードを集めました！", "You collected every card!", "集齐了所有卡片！", "集齊了所有卡片！"));
			Rows.Add(new LanguagesRow("AmountOfMerchandise", "テーブルの商品数 {0}", "Products on the table: {0}", "桌上商品数 {0}", "桌上商品數 {0}"));
			Rows.Add(new LanguagesRow("AppDescLink", "夜のお店でしずくを応援中！一緒にお店を盛り上げよう！", "I am cheering on Shizuku at the night club! Come and help run the club!", "正在夜店里为雫加油！一起让店铺热闹起来吧！", "正在夜店裡為雫加油！一起讓店鋪熱鬧起來吧！"));
			Rows.Add(new LanguagesRow("AppImprove", "よろしければ改善してほしい点をメールで教えてください。", "Would you tell us by e-mail what we could improve?", "方便的话，请通过邮件告诉我们需要改进的地方。", "方便的話，請透過郵件告訴我們需要改進的地方。"));
			Rows.Add(new LanguagesRow("AppNameLong", "ナイトクラブ店長 しずくの夢", "Night Club Manager: Shizuku's Dream", "夜店店长 雫的梦想", "夜店店長 雫的夢想"));
			Rows.Add(new LanguagesRow("AppQuitMessage", "アプリを終了しますか？", "Quit the app?", "要退出游戏吗？", "要退出遊戲嗎？"));
			Rows.Add(new LanguagesRow("AtHand", "所持ダイヤ {0}個", "Diamonds: {0}", "持有钻石 {0}颗", "持有鑽石 {0}顆"));
			Rows.Add(new LanguagesRow("BonusCard", "ボーナスカード", "Bonus card", "奖励卡", "獎勵卡"));
			Rows.Add(new LanguagesRow("Boy", "ボーイ", "Waiter", "服务生", "服務生"));
			Rows.Add(new LanguagesRow("CallUsingOneDIamond", "ダイヤ1個で呼ぶことができます", "You can call him with 1 diamond.", "可以用1颗钻石呼叫", "可以用1顆鑽石呼叫"));
			Rows.Add(new LanguagesRow("CanCallTimes", "呼べる回数", "Calls left", "可呼叫次数", "可呼叫次數"));
			Rows.Add(new LanguagesRow("Cancel", "キャンセル", "Cancel", "取消", "取消"));
			Rows.Add(new LanguagesRow("CharmLevelUp", "魅力度がアップしました！", "Charm level up!", "魅力度提升了！", "魅力度提升了！"));
			Rows.Add(new LanguagesRow("CharmLevelUpItem", "魅力度アップ", "Charm items", "魅力道具", "魅力道具"));
			Rows.Add(new LanguagesRow("Close", "閉じる", "Close", "关闭", "關閉"));
			// The English text begins with a space where the Japanese has none. Yen and Piece do
			// the same, and FirstTime and NormalCardsAmount end with one. This whitespace is part
			// of the stored text, so trimming it changes the spacing wherever the text is placed
			// next to another.
			Rows.Add(new LanguagesRow("ComeToTheStore", "が来店できるようになりました！", " can now visit the club!", "可以来店了！", "可以來店了！"));
			Rows.Add(new LanguagesRow("ContactUsUnderMessage", "この下にお問い合わせ内容をご記入ください", "Please write your message below", "请在下方填写咨询内容", "請在下方填寫諮詢內容"));
			Rows.Add(new LanguagesRow("CurrentlyNotAvailable", "現在ご利用いただけません", "Currently not available.", "当前无法使用", "目前無法使用"));
			Rows.Add(new LanguagesRow("Customers_Description_Rui_Before", "まだ謎に包まれた女の子。いつか会えるかも…？", "A mysterious girl. Maybe you will meet her someday...?", "仍然充满谜团的女孩。也许有一天能见到她…？", "仍然充滿謎團的女孩。也許有一天能見到她…？"));
			// The number sits at a different place in each language ("Day {0}" against a suffix in
			// Japanese). Keeping the placeholder inside one whole text lets every language order
			// it its own way.
			Rows.Add(new LanguagesRow("Days", "{0}日目", "Day {0}", "第{0}天", "第{0}天"));
			Rows.Add(new LanguagesRow("Diamond", "ダイヤ", "Diamond", "钻石", "鑽石"));
			Rows.Add(new LanguagesRow("DiamondAtHand", "所持ダイヤ", "Diamonds", "持有钻石", "持有鑽石"));
			Rows.Add(new LanguagesRow("DiamondCalling", "ダイヤで呼ぶ", "Use a diamond", "用钻石呼叫", "用鑽石呼叫"));
			Rows.Add(new LanguagesRow("DontDisplayToday", "今日は表示しない", "Don't show today", "今天不再显示", "今天不再顯示"));
			Rows.Add(new LanguagesRow("EventTicket", "ヒロ様チケット", "Hiro ticket", "Hiro先生召唤券", "Hiro先生召喚券"));
			Rows.Add(new LanguagesRow("FailedDownloadMessage", "データのダウンロードに失敗しました。", "Failed to download the data.", "数据下载失败。", "資料下載失敗。"));
			Rows.Add(new LanguagesRow("FirstTime", "初回ログイン", "First login ", "首次登录", "首次登入"));
			Rows.Add(new LanguagesRow("Get", "受取済", "Received", "已领取", "已領取"));
			Rows.Add(new LanguagesRow("GetMerchandise", "商品を仕入れましょう！", "Stock this product!", "进货这个商品吧！", "進貨這個商品吧！"));
			Rows.Add(new LanguagesRow("Girl", "しずく", "Shizuku", "雫", "雫"));
			Rows.Add(new LanguagesRow("GoodsArrived", "入荷済み", "In stock", "已进货", "已進貨"));
			Rows.Add(new LanguagesRow("GoodsArriving", "未入荷", "Not in stock", "未进货", "未進貨"));
			Rows.Add(new LanguagesRow("HitHeartRepeatedly", "ハートを連打しよう！", "Tap the heart again and again!", "连续点击爱心吧！", "連續點擊愛心吧！"));
			Rows.Add(new LanguagesRow("InterstialAdStartBoy", "店長、次のお客様の準備中に動画はいかがですか？", "Boss, how about a video while the next guest gets ready?", "店长，在准备迎接下一位客人时看个视频吧？", "店長，在準備迎接下一位客人時看個影片吧？"));
			Rows.Add(new LanguagesRow("InterstialAdStartDialog", "動画を見るとテーブルに商品が並びます！", "Watch a video to fill the table with products!", "观看视频后桌上会摆满商品！", "觀看影片後桌上會擺滿商品！"));
			Rows.Add(new LanguagesRow("KajitaCalling", "ヒロ様を呼びますか？", "Call Mr. Hiro?", "要呼叫Hiro先生吗？", "要呼叫Hiro先生嗎？"));
			Rows.Add(new LanguagesRow("KajitaCallingDiamond", "ダイヤを使ってヒロ様を呼びますか？", "Use a diamond to call Mr. Hiro?", "要用钻石呼叫Hiro先生吗？", "要用鑽石呼叫Hiro先生嗎？"));
			Rows.Add(new LanguagesRow("KajitaComming", "店長、ヒロ様がいらっしゃいました！", "Boss, Mr. Hiro has arrived!", "店长，Hiro先生来了！", "店長，Hiro先生來了！"));
			Rows.Add(new LanguagesRow("LikeMenu", "好きなメニュー", "Favourite menu", "喜欢的菜单", "喜歡的菜單"));
			Rows.Add(new LanguagesRow("MessageBossToWaiter1", "ありがとう！新しいお店でもっとがんばるね！", "Thank you! I will work even harder in the new club!", "谢谢！在新店里我会更加努力的！", "謝謝！在新店裡我會更加努力的！"));
			Rows.Add(new LanguagesRow("MessageShopRemodeled", "店舗を改装しました！", "The club has been remodeled!", "店铺改装完成了！", "店鋪改裝完成了！"));
			// The English texts of MessageWaiterToBoss1 and MessageWaiterToBoss2 end with a space.
			// MessageWaiterToBoss2 ends mid-sentence with a comma, and its sentence continues in
			// MessageWaiterToBoss3, so these three rows read as one message only when kept in this
			// sequence.
			Rows.Add(new LanguagesRow("MessageWaiterToBoss1", "店長、改装おめでとうございます！", "Congratulations on the remodel, boss! ", "店长，恭喜店铺改装完成！", "店長，恭喜店鋪改裝完成！"));
			Rows.Add(new LanguagesRow("MessageWaiterToBoss2", "お店が広くなって、", "The club is bigger now, ", "店面变大了，", "店面變大了，"));
			Rows.Add(new LanguagesRow("MessageWaiterToBoss3", "高級なメニューも仕入れられるようになりました。", "and we can stock luxury menu items.", "也能进货高级菜单了。", "也能進貨高級菜單了。"));
			Rows.Add(new LanguagesRow("MoneyAtHand", "所持金", "Money", "持有金钱", "持有金錢"));
			Rows.Add(new LanguagesRow("MoveClose", "閉じる", "Close", "关闭", "關閉"));
			Rows.Add(new LanguagesRow("MoveReward", "ヒロ様チケットを1枚獲得しました！", "You got 1 Hiro ticket!", "获得了1张Hiro先生召唤券！", "獲得了1張Hiro先生召喚券！"));
			Rows.Add(new LanguagesRow("MovieMessage", "動画を見てヒロ様チケットをもらいますか？", "Watch a video to get a Hiro ticket?", "要观看视频领取Hiro先生召唤券吗？", "要觀看影片領取Hiro先生召喚券嗎？"));
			Rows.Add(new LanguagesRow("MovieMessageTitle", "店長、動画を見るとヒロ様チケットがもらえますよ！", "Boss, you can get a Hiro ticket by watching a video!", "店长，观看视频就能获得Hiro先生召唤券哦！", "店長，觀看影片就能獲得Hiro先生召喚券哦！"));
			Rows.Add(new LanguagesRow("MovieWatch", "動画を見る", "Watch", "观看视频", "觀看影片"));
			// The English text starts with a space and ends with a comma, so the name it wraps is
			// set off on both sides.
			Rows.Add(new LanguagesRow("Mr", "{0}様、", " {0},", "{0}先生、", "{0}先生、"));
			Rows.Add(new LanguagesRow("NameChanged", "名前を変更しました", "Your name has been changed.", "名字已更改", "名字已更改"));
			Rows.Add(new LanguagesRow("NetworkErrorMessage", "通信エラーが発生しました。通信環境をご確認ください。", "A network error occurred. Please check your connection.", "发生网络错误，请检查网络环境。", "發生網路錯誤，請檢查網路環境。"));
			Rows.Add(new LanguagesRow("No", "いいえ", "No", "否", "否"));
			Rows.Add(new LanguagesRow("NoDiamonds", "ダイヤが足りません", "Not enough diamonds.", "钻石不足", "鑽石不足"));
			Rows.Add(new LanguagesRow("NoItems", "ヒロ様チケットがありません", "You have no Hiro tickets.", "没有Hiro先生召唤券", "沒有Hiro先生召喚券"));
			Rows.Add(new LanguagesRow("NormalCardsAmount", "所持カード ", "Cards ", "持有卡片 ", "持有卡片 "));
			// Amounts written into texts, such as the sales figures here and the single diamond in
			// ReviewReward, ReviewThanks and CallUsingOneDIamond, are literal rather than
			// placeholders. Changing such an amount means editing all four texts of each row that
			// states it.
			Rows.Add(new LanguagesRow("OneHundredMillion", "売上1億円達成！", "Sales reached 100 million yen!", "营业额突破1亿日元！", "營業額突破1億日圓！"));
			Rows.Add(new LanguagesRow("OnlyOnce", "初回限定", "First purchase only", "首次限定", "首次限定"));
			Rows.Add(new LanguagesRow("OpenAlbumScreen", "アルバムに新しいカードが追加されました", "A new card was added to the album.", "相册里加入了新卡片", "相簿裡加入了新卡片"));
			Rows.Add(new LanguagesRow("OpenChatScreen", "チャットを確認しますか？", "Open the chat?", "要查看聊天吗？", "要查看聊天嗎？"));
			Rows.Add(new LanguagesRow("Piece", "個", " pcs", "颗", "顆"));
			Rows.Add(new LanguagesRow("PleaseWait", "しばらくお待ちください", "Please wait...", "请稍候", "請稍候"));
			Rows.Add(new LanguagesRow("PrivilegeCardItem", "特典カード", "Bonus cards", "特典卡", "特典卡"));
			Rows.Add(new LanguagesRow("Purchased", "購入しました！", "Purchased!", "购买成功！", "購買成功！"));
			Rows.Add(new LanguagesRow("RequiredChameLevel", "必要魅力度 Lv.{0}", "Required charm Lv.{0}", "所需魅力度 Lv.{0}", "所需魅力度 Lv.{0}"));
			Rows.Add(new LanguagesRow("RequiredCharge", "改装費 {0}円", "Cost {0} yen", "改装费 {0}日元", "改裝費 {0}日圓"));
			Rows.Add(new LanguagesRow("RequiredShopLevel", "必要店舗レベル", "Required club level", "所需店铺等级", "所需店鋪等級"));
			Rows.Add(new LanguagesRow("Retry", "再試行", "Retry", "重试", "重試"));
			Rows.Add(new LanguagesRow("ReviewQuestion", "ゲームを楽しんでいますか？", "Are you enjoying the game?", "游戏玩得开心吗？", "遊戲玩得開心嗎？"));
			Rows.Add(new LanguagesRow("ReviewReward", "レビューを書いていただくとダイヤを1個プレゼント！レビューしますか？", "Write a review and get 1 diamond! Write one now?", "撰写评价即可获得1颗钻石！要去评价吗？", "撰寫評價即可獲得1顆鑽石！要去評價嗎？"));
			Rows.Add(new LanguagesRow("ReviewThanks", "ありがとうございます！ダイヤを1個プレゼントしました。", "Thank you! You received 1 diamond.", "谢谢！已赠送1颗钻石。", "謝謝！已贈送1顆鑽石。"));
			Rows.Add(new LanguagesRow("Shippingstatus", "入荷状況", "Stock status", "进货状况", "進貨狀況"));
			Rows.Add(new LanguagesRow("SpecialCards", "スペシャルカード", "Special cards", "特别卡片", "特別卡片"));
			Rows.Add(new LanguagesRow("StatusCharmLevelMax", "魅力度 Lv.{0}", "Charm Lv.{0}", "魅力度 Lv.{0}", "魅力度 Lv.{0}"));
			Rows.Add(new LanguagesRow("StatusCharmScore", "魅力ポイント {0}", "Charm points {0}", "魅力点数 {0}", "魅力點數 {0}"));
			Rows.Add(new LanguagesRow("StatusNextLevel", "次のレベルまで {0} / {1}", "Next level {0} / {1}", "距离下一级 {0} / {1}", "距離下一級 {0} / {1}"));
			Rows.Add(new LanguagesRow("TapHeart", "ハートをタップ！", "Tap the heart!", "点击爱心！", "點擊愛心！"));
			Rows.Add(new LanguagesRow("TapHere", "ここをタップ", "Tap here", "点击这里", "點擊這裡"));
			Rows.Add(new LanguagesRow("TapPhone", "電話をタップ", "Tap the phone", "点击电话", "點擊電話"));
			Rows.Add(new LanguagesRow("TapTheFloatingHeart", "飛んでいるハートをタップ！", "Tap the flying heart!", "点击飞舞的爱心！", "點擊飛舞的愛心！"));
			Rows.Add(new LanguagesRow("ThanksBirthDay", "誕生日を祝ってくれてありがとう！", "Thank you for celebrating my birthday!", "谢谢你为我庆祝生日！", "謝謝你為我慶祝生日！"));
			Rows.Add(new LanguagesRow("TheTopRank", "最高ランクに到達！売価 {0}円", "Top rank reached! Price {0} yen", "已达最高等级！售价 {0}日元", "已達最高等級！售價 {0}日圓"));
			Rows.Add(new LanguagesRow("ThreeHundredMillion", "売上3億円達成！", "Sales reached 300 million yen!", "营业额突破3亿日元！", "營業額突破3億日圓！"));
			Rows.Add(new LanguagesRow("Time", "回", "times", "次", "次"));
			Rows.Add(new LanguagesRow("TutorialMerchandiseFinger", "商品をタップ！", "Tap the product!", "点击商品！", "點擊商品！"));
			Rows.Add(new LanguagesRow("TutorialRuiMessage1", "お店に新しい女の子が入りました！", "A new girl has joined the club!", "店里来了新的女孩！", "店裡來了新的女孩！"));
			Rows.Add(new LanguagesRow("TutorialRuiMessage2", "みんなも会いに来てね♪", "Come and meet her!", "大家也来见见她吧♪", "大家也來見見她吧♪"));
			Rows.Add(new LanguagesRow("TutorialWaiterMessage1", "お店を宣伝しましょう！", "Promote the club!", "来宣传店铺吧！", "來宣傳店鋪吧！"));
			Rows.Add(new LanguagesRow("TutorialWaiterMessage2", "初めてシェアするとヒロ様チケットがもらえます", "Share for the first time to get a Hiro ticket.", "首次分享可获得Hiro先生召唤券", "首次分享可獲得Hiro先生召喚券"));
			Rows.Add(new LanguagesRow("Version", "バージョン", "Version", "版本", "版本"));
			Rows.Add(new LanguagesRow("Yen", "円", " yen", "日元", "日圓"));
			// Last row, index 94, matching Yes in rowIds.
			Rows.Add(new LanguagesRow("Yes", "はい", "Yes", "是", "是"));
		}

		/// <summary>
		/// Reading this property first triggers construction of the table through the nested class
		/// below.
		/// </summary>
		public static Languages Instance
		{
			get
			{
				return NestedLanguages.instance;
			}
		}

		/// <summary>
		/// Returns the whole row; choosing a language column is left to
		/// Google2uStringLocalize.GetLocalize, which falls back to the Japanese text for any
		/// language it does not list.
		/// </summary>
		public LanguagesRow GetRow(Languages.rowIds in_RowID)
		{
			LanguagesRow spreadSheetRow = null;
			try
			{
				// For example, Languages.rowIds.Yen has value 93 and returns Rows[93], the row of
				// "円" and " yen".
				spreadSheetRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return spreadSheetRow;
		}

		/// <summary>
		/// Its static constructor runs once, on first access to instance, so the list is filled
		/// lazily and once.
		/// </summary>
		class NestedLanguages
		{
			internal static readonly Languages instance;
			static NestedLanguages()
			{
				instance = new Languages();
			}
		}
	}
}
