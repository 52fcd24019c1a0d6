/*
 * Plays the menus of the game scene by tapping their buttons as a player does. Each test boots a
 * returning save, often edited first, opens a menu with Open, and finds rows through Press and
 * Pressable, which climb from a control to its row with Row. It then checks the text of
 * Player.Screen(), fields of the live save, Engine.Reports, and that the engine logged no errors.
 * Restart reboots from the same data folder returned by BootReturning, so a test can check what
 * was saved.
 */
using System;
using System.IO;
using System.Linq;
using Start;
using UnityEngine;
using UnityEngine.UI;
using Utilities;
using Xunit;

/// <summary>The menus of the "game" scene, opened from their buttons as a player does.</summary>
public class MenuTests
{
	[Fact]
	public void EachMenuOpensFromItsButtonAndClosesBackToTheTable()
	{
		Play.BootReturning();
		// Each entry is "handler menuName": the button to tap and the name the single open
		// PopupMenuBase must have.
		foreach (var menu in new[] { "OnClickMenus ProductMenuItems", "OnClickCustomers CustomerItems", "OnClickItems ShoppingItems",
			"OnClickShops ShopItems", "OnClickSettings Settings", "OnClickDiaItems DiaItems", "OnClickChat ChatItems" }) {
			var button = menu.Split(' ');
			Open(button[0]);
			Assert.Equal(button[1], OpenMenu());
			Assert.True(DefaultUI.IsOpenMenus);
			// While a menu is open the table's menu button is gone; it must come back after
			// closing.
			Assert.Null(Player.Find("OnClickMenus"));
			Play.Tap("OnClickClose");
			// Unity defers Destroy until the end of the frame, so the check for a closed menu
			// waits one frame.
			Engine.RunFrames(1);
			Assert.Null(OpenMenu());
			Assert.False(DefaultUI.IsOpenMenus);
			Assert.NotNull(Player.Find("OnClickMenus"));
		}
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ProductMenuRanksUpAndUnlocksProductsAndAnnouncesTheCustomersTheyBring()
	{
		Play.BootReturning(save => save.Money = 100000);
		Open("OnClickMenus");
		Assert.Contains("[烏龍茶 / Rank 1 / 150円]", Player.Screen());
		Press<ProductMenuItemsRow>("OnClickProductMenu", row => row.Product._Name == "烏龍茶");
		// The detail shows selling price 150, rank 1, money 100,000 and rank-up cost 1,200, so the
		// purchase leaves 100,000 − 1,200 = 98,800.
		Assert.Contains("[btnPurchase]\n150円\n[btnClose]\nRank 1\n100,000円\n1,200円", Player.Screen());
		Play.Tap("btnPurchase");
		Engine.RunSeconds(1);
		Assert.Equal(98800, SystemManager.SaveData.Money);
		Assert.Equal(2, SystemManager.SaveData.ProductLevels.Find(p => p.ProductID == 1).Level);
		Play.Tap("btnClose");
		// At rank 2 the listed price rises from 150 to 173.
		Assert.Contains("[烏龍茶 / Rank 2 / 173円]", Player.Screen());

		Press<ProductMenuItemsRow>("OnClickProductMenu", row => row.Product._Name == "ウイスキー");
		// Whisky is not owned yet, and unlocking it needs shop level 1. Its cost of 5,000 takes
		// money from 98,800 to 93,800 and announces the customer it brings.
		Assert.Contains("必要店舗レベル : 1", Player.Screen());
		Play.Tap("btnPurchase");
		Engine.RunSeconds(3);
		Assert.Equal(93800, SystemManager.SaveData.Money);
		Assert.Contains("マルオタクヤ様が来店できるようになりました！", Player.Screen());
		Play.Tap("btnClose");
		Assert.Contains("[ウイスキー / Rank 1 / 300円]", Player.Screen());
		Assert.Contains("所持金  93,800円", Player.Screen());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void CustomerListShowsOnlyCustomersWhoseProductsAreOwnedAndTheirDetail()
	{
		Play.BootReturning();
		Open("OnClickCustomers");
		var rows = UnityEngine.Object.FindObjectsOfType<CustomerItemsRow>();
		// The list holds 10 rows. A customer whose product is not owned shows ？？？ instead of a
		// name.
		Assert.Equal(10, rows.Length);
		Assert.Equal("タナカ部長", rows.Single(r => r.Customer._CustomerID == 1).txtName.text);
		Assert.Equal("？？？", rows.Single(r => r.Customer._CustomerID == 2).txtName.text);

		Press<CustomerItemsRow>("OnClickCustomer", row => row.Customer._CustomerID == 1);
		var screen = Player.Screen();
		Assert.Contains("タナカ部長\n「一杯だけ」が口ぐせの会社員。いつも終電まで飲んでいく。\n好きなメニュー", screen);
		Assert.Contains("[烏龍茶 / Rank 1 / 150円]", screen);
		Assert.NotNull(Player.Find("btnTwitter"));
		Play.Tap("btnClose");

		Press<CustomerItemsRow>("OnClickCustomer", row => row.Customer._CustomerID == 2);
		screen = Player.Screen();
		// An unknown customer's detail lists stock state instead of favourites and offers no
		// Twitter share.
		Assert.Contains("？？？\n入荷状況", screen);
		Assert.Contains("[ビール / Rank 1 / 200円 / 入荷済み]", screen);
		Assert.Null(Player.Find("btnTwitter"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void BuyingAnItemRaisesTheLevelUnlocksItsIllustAndChatAndOpensTheNextItem()
	{
		Play.BootReturning(save => save.Money = 100000);
		Open("OnClickItems");
		// Item 1 costs 10,000, so 100,000 becomes 90,000. The purchase must raise appeal to level
		// 2 with 100 points, make illust 2 New and add a new Level 2 chat line.
		Press<ShoppingItemRow>("BuyItem", row => row.Item._ItemID == 1);
		Play.Tap("btnPurchase");
		Assert.Contains("購入しました！", Player.Screen());
		Assert.Equal(90000, SystemManager.SaveData.Money);
		Play.Tap("btnYes");
		Play.Until(() => Player.Screen().Contains("魅力度がアップしました！"));
		var save = SystemManager.SaveData;
		Assert.Equal(2, save.AppealLevel);
		Assert.Equal(100, save.AppealPoint);
		Assert.Equal(IllustState.New, save.UnlockIllusts.Find(i => i.IllustID == 2).Status);
		Assert.Contains(save.LineData.Items, l => l.EventType == "Level" && l.EventValue == 2 && l.IsNew);
		Assert.Contains("魅力度 Lv.2", Player.Screen());

		// The second Yes goes on to the chat.
		Play.Tap("btnYes");
		Engine.RunSeconds(1);
		Assert.Equal("ChatItems", OpenMenu());
		// Taps skip on every poll until the close button appears, so all lines are revealed.
		Play.Until(() => { Player.Tap("btnSkip"); return Player.Find("btnClose") != null; });
		Assert.Contains("店長！化粧品ありがとう！", Player.Screen());
		Play.Tap("btnClose");
		Open("OnClickItems");
		Press<ShoppingItemRow>("BuyItem", row => row.Item._ItemID == 2);
		// Buying item 1 opens item 2, listed at 30,000 for +400. Its detail shows the player's
		// 90,000 before the price.
		Assert.Contains("[流行りのネイルサロン / 30,000円 / +400]", Player.Screen());
		Assert.Contains("流行りのネイルサロン\n90,000円\n30,000円\n[btnPurchase]", Player.Screen());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void DiamondItemUnlocksItsIllustAndChatLineWithoutTakingMoney()
	{
		// Item 11 on the second tab costs a diamond, not money: only the diamond button shows.
		// Diamonds go from 3 to 2, money stays 100, and appeal points go from 6,000 to 14,000.
		Play.BootReturning(save => { save.Money = 100; save.Dia = 3; save.AppealLevel = 6; save.AppealPoint = 6000; });
		Open("OnClickItems");
		Play.Tap("Tab2");
		Press<ShoppingItemRow>("BuyItem", row => row.Item._ItemID == 11);
		Assert.Null(Player.Find("btnPurchase"));
		Play.Tap("btnDiaPurchase");
		Assert.Contains("購入しました！ アルバムに新しいカードが追加されました", Player.Screen());
		Play.Tap("btnYes");
		Engine.RunSeconds(2);
		var save = SystemManager.SaveData;
		Assert.Equal(2, save.Dia);
		Assert.Equal(100, save.Money);
		Assert.Equal(14000, save.AppealPoint);
		Assert.Equal(IllustState.New, save.UnlockIllusts.Find(i => i.IllustID == 11).Status);
		Assert.Contains(save.LineData.Items, l => l.EventType == "Items" && l.EventValue == 11);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ItemsCannotBeBoughtWithoutEnoughMoneyOrDiamondsNorBeforeTheyOpen()
	{
		Play.BootReturning(save => { save.Money = 9999; save.Dia = 0; });
		Open("OnClickItems");
		// Item 2 is not pressable at all before item 1 is bought. With 9,999 money, under item 1's
		// 10,000, item 1 shows no buy button.
		Assert.Null(Pressable<ShoppingItemRow>("BuyItem", row => row.Item._ItemID == 2));
		Press<ShoppingItemRow>("BuyItem", row => row.Item._ItemID == 1);
		Assert.Null(Player.Find("btnPurchase"));
		Play.Tap("btnClose");
		Play.Tap("Tab2");
		Press<ShoppingItemRow>("BuyItem", row => row.Item._ItemID == 11);
		// With zero diamonds, item 11 offers neither buy button.
		Assert.Null(Player.Find("btnPurchase"));
		Assert.Null(Player.Find("btnDiaPurchase"));
		Assert.Equal(9999, SystemManager.SaveData.Money);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AfterAPurchaseThatLeavesThePlayerShortTheBuyButtonsStayOff()
	{
		// Money of 12,000 buys item 1 once and leaves 2,000, under its price, and the one diamond
		// goes on item 11. Both buttons must then stay hidden.
		Play.BootReturning(save => { save.Money = 12000; save.Dia = 1; save.AppealLevel = 6; save.AppealPoint = 6000; });
		Open("OnClickItems");
		Press<ShoppingItemRow>("BuyItem", row => row.Item._ItemID == 1);
		Play.Tap("btnPurchase");
		Play.Tap("btnYes");
		Engine.RunSeconds(2);
		Assert.Null(Player.Find("btnPurchase"));
		Play.Tap("btnClose");
		Play.Tap("Tab2");
		Press<ShoppingItemRow>("BuyItem", row => row.Item._ItemID == 11);
		Play.Tap("btnDiaPurchase");
		Play.Tap("btnYes");
		Engine.RunSeconds(2);
		Assert.Null(Player.Find("btnDiaPurchase"));
		Assert.Equal(2000, SystemManager.SaveData.Money);
		Assert.Equal(0, SystemManager.SaveData.Dia);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ProductRankUpNeedsTheMoneyAndTheShopLevel()
	{
		Play.BootReturning(save => save.Money = 1000);
		Open("OnClickMenus");
		Press<ProductMenuItemsRow>("OnClickProductMenu", row => row.Product._Name == "烏龍茶");
		// 1,000 is under the 1,200 rank-up cost, so no button shows.
		Assert.Null(Player.Find("btnPurchase"));
		Play.Tap("btnClose");
		SystemManager.SaveData.Money = 100000;
		Press<ProductMenuItemsRow>("OnClickProductMenu", row => row.Product._Name == "焼酎");
		// 焼酎 needs shop level 2, so even 100,000 on a level 1 shop shows no button and takes
		// nothing.
		Assert.Contains("必要店舗レベル : 2", Player.Screen());
		Assert.Null(Player.Find("btnPurchase"));
		Assert.Equal(100000, SystemManager.SaveData.Money);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void RemodellingTakesTheCostChangesTheShopAndBringsKimonoAndTheBoss()
	{
		// Remodelling to shop 2 at appeal level 5 costs 10,000 (600,000 to 590,000). It must swap
		// the sofa sprite and unlock illust 19 with its Event line.
		Play.BootReturning(save => { save.Money = 600000; save.AppealLevel = 5; save.AppealPoint = 2700; });
		Open("OnClickShops");
		Press<ShopItemRow>("ClickShop", row => row.shop._ShopID == 2);
		Play.Tap("btnUpgrade");
		Assert.Contains("店舗を改装しました！", Player.Screen());
		Play.Tap("btnYes");
		Engine.RunSeconds(1);
		var save = SystemManager.SaveData;
		Assert.Equal(2, save.ShopID);
		Assert.Equal(590000, save.Money);
		Assert.Equal("ID_2.png", GameLogic.Instance().imgSofa.sprite.name);
		Assert.Contains("アルバムに新しいカードが追加されました", Player.Screen());
		Assert.Equal(IllustState.New, save.UnlockIllusts.Find(i => i.IllustID == 19).Status);
		Assert.Contains(save.LineData.Items, l => l.EventType == "Event" && l.EventValue == 19);
		Play.Tap("btnYes");
		// Shop 3 then lists a cost of 500,000, which leaves the 90,000 checked at the end after
		// the boy's and しずく's lines.
		Play.Until(() => Player.Screen().Contains("[Level 3 / テーブルの商品数 24 / 必要魅力度 Lv.5 / 改装費 500,000円]"));

		Press<ShopItemRow>("ClickShop", row => row.shop._ShopID == 3);
		Play.Tap("btnUpgrade");
		Play.Tap("btnYes");
		Play.Until(() => Player.Screen().Contains("【ボーイ】\n店長、改装おめでとうございます！"));
		Play.Tap("btnNextArrow");
		Engine.RunSeconds(1);
		Play.Tap("btnNextArrow");
		Play.Until(() => Player.Screen().Contains("【しずく】"));
		Assert.Equal(3, save.ShopID);
		Assert.Equal(90000, save.Money);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ProductsAfterARemodelFillOnlyTheFreeSeats()
	{
		Play.BootReturning(save => {
			save.TableData.ProductCallTimeCount = 5;
			save.Money = 600000; save.AppealLevel = 5; save.AppealPoint = 2700;
			// Ten products already sit in areas 0 to 9 before the remodel.
			for (int i = 0; i < 10; i++) save.TableData.TableItems.Add(new TableItem { ProductID = 1, AreaIndex = i });
		});
		Open("OnClickShops");
		Press<ShopItemRow>("ClickShop", row => row.shop._ShopID == 2);
		Play.Tap("btnUpgrade");
		Play.Tap("btnYes");
		Play.Tap("btnYes");
		Play.Tap("OnClickClose");
		Engine.RunSeconds(70);
		// After 70 seconds exactly 15 product controls may exist.
		Assert.Equal(15, Player.Pressables().Count(c => Player.Handler(c) == "PointerExitProduct"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void RemodelNeedsTheCharmLevelAndTheCost()
	{
		Play.BootReturning(save => save.Money = 100000);
		Open("OnClickShops");
		Press<ShopItemRow>("ClickShop", row => row.shop._ShopID == 2);
		// A fresh save's appeal level is too low for shop 2, so no upgrade button shows.
		Assert.Null(Player.Find("btnUpgrade"));
		Play.Tap("btnClose");
		SystemManager.SaveData.AppealLevel = 2;
		// At level 2 with 9,999, under the 10,000 cost, there is still no button and the shop
		// stays at 1.
		SystemManager.SaveData.Money = 9999;
		Press<ShopItemRow>("ClickShop", row => row.shop._ShopID == 2);
		Assert.Null(Player.Find("btnUpgrade"));
		Assert.Equal(1, SystemManager.SaveData.ShopID);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PaidPackAddsItsDiamondsAndRefreshesTheHeader()
	{
		Play.BootReturning(save => save.Dia = 5);
		Open("OnClickDiaItems");
		// The header shows 5 diamonds, and the first-time pack is listed first.
		Assert.Contains("所持ダイヤ 5個\n[初回限定 8個 / ¥120]\n[1個 / ¥120]\n[6個 / ¥600]", Player.Screen());
		Press<DiaItemRow>("OnClickDone", row => row.dia._Count == 6);
		// In the stub bridge a purchase only ever answers paid through AnswerPaid. tmpString is
		// passed as the purchase id of the pending press.
		Welletec8PayAndroidBridge.Instance.AnswerPaid(Welletec8PayAndroidBridge.tmpString);
		Engine.RunFrames(1);
		var screen = Player.Screen();
		Assert.Contains("ダイヤを6個獲得しました！", screen);
		// 5 + 6 = 11 must show in the header and in the save.
		Assert.Contains("所持ダイヤ 11個\n初回限定 8個\n¥120", screen);
		Assert.Contains("\n11個\n", screen);
		Assert.Equal(11, SystemManager.SaveData.Dia);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void UnpaidPurchaseClosesTheWaitAndGrantsNothing()
	{
		Play.BootReturning(save => save.Dia = 5);
		Open("OnClickDiaItems");
		Press<DiaItemRow>("OnClickDone", row => row.dia._Count == 8);
		// The stub's DoPurchase answers CANCEL. The wait dialog must close, no diamonds may be
		// added, and the first pack stays offered.
		Engine.RunSeconds(1);
		Assert.Contains("[Billing] 初次限定8枚钻石", Engine.Reports);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<DefaultDialog>());
		Assert.Equal(5, SystemManager.SaveData.Dia);
		Assert.Contains("[初回限定 8個 / ¥120]", Player.Screen());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void FirstPackIsSoldOnlyOnce()
	{
		var data = Play.BootReturning();
		Open("OnClickDiaItems");
		Press<DiaItemRow>("OnClickDone", row => row.dia._Count == 8);
		Welletec8PayAndroidBridge.Instance.AnswerPaid(Welletec8PayAndroidBridge.tmpString);
		Engine.RunFrames(1);
		// A paid first pack gives 8 on a fresh save. The pack must vanish at once and stay gone
		// after a restart from the same data.
		Assert.Equal(8, SystemManager.SaveData.Dia);
		Assert.DoesNotContain("初回限定", Player.Screen());
		Restart(data);
		Open("OnClickDiaItems");
		Assert.Contains("[1個 / ¥120]", Player.Screen());
		Assert.DoesNotContain("初回限定", Player.Screen());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ChatRevealsNewLinesOnTapsClearsTheBadgeAndOpensTheAlbumAtAnImage()
	{
		Play.BootReturning(save => {
			// Illust 2 has a read Level line and illust 3 an unread one, so the badge starts at 1.
			save.UnlockIllusts.Add(new UnlockIllust { IllustID = 2, Status = IllustState.Normal });
			save.UnlockIllusts.Add(new UnlockIllust { IllustID = 3, Status = IllustState.New });
			save.LineData.SetItem("Level", 2);
			save.LineData.Items[0].IsNew = false;
			save.LineData.SetItem("Level", 3);
		});
		Assert.Equal("1", GameLogic.Instance().txtLineBadgeValue.text);
		Open("OnClickChat");
		// Opening the chat hides the badge and marks every line read.
		Assert.False(GameLogic.Instance().lineBadgeFrame.activeSelf);
		Assert.All(SystemManager.SaveData.LineData.Items, l => Assert.False(l.IsNew));
		Assert.Equal(4, ChatLines());
		Assert.Null(Player.Find("btnClose"));
		// The chat starts with 4 rows, and each skip, given two frames, reveals one more, up to 8.
		for (int shown = 5; shown <= 8; shown++) {
			Play.Tap("btnSkip");
			Engine.RunFrames(2);
			Assert.Equal(shown, ChatLines());
		}
		Assert.Contains("ネイルしてもらったよ〜！", Player.Screen());
		Play.Until(() => Player.Find("btnClose") != null);

		// Pressing the illust row opens the album's detail and turns illust 3 from New to Normal.
		// Closing it returns to the chat.
		Press<ChatItemsRow>("OnClickIllust", row => row.imgIllust.sprite != null && row.imgIllust.sprite.name == "ID_3.png");
		Assert.Equal("IllustsAlbum", UnityEngine.Object.FindObjectOfType<IllustsAlbum>().name);
		Assert.True(UnityEngine.Object.FindObjectOfType<IllustsAlbum>().illustDetail.activeSelf);
		Assert.Equal(IllustState.Normal, SystemManager.SaveData.UnlockIllusts.Find(i => i.IllustID == 3).Status);
		Play.Tap("OnClickClose");
		Engine.RunFrames(1);
		Assert.Null(UnityEngine.Object.FindObjectOfType<IllustsAlbum>());
		Assert.Equal("ChatItems", OpenMenu());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AlbumShowsUnlockedNormalAndSpecialCardsAndMarksANewCardSeen()
	{
		Play.BootReturning(save => {
			// The first unlock is Normal, 2 is New, 3 is locked and 24 is Normal. The count reads
			// 2 / 23, with the locked card left out.
			save.UnlockIllusts[0].Status = IllustState.Normal;
			save.UnlockIllusts.Add(new UnlockIllust { IllustID = 2, Status = IllustState.New });
			save.UnlockIllusts.Add(new UnlockIllust { IllustID = 3, Status = IllustState.Lock });
			save.UnlockIllusts.Add(new UnlockIllust { IllustID = 24, Status = IllustState.Normal });
		});
		Open("OnClickChat");
		Play.Tap("btnAlbum");
		Assert.Contains("所持カード2 / 23", Player.Screen());
		Assert.NotNull(Player.Find("No. 01"));
		Assert.NotNull(Player.Find("No. 02"));
		Assert.Null(Player.Find("No. 03"));
		// Card 24 is listed as "No. 1", while the normal cards use two digits.
		Assert.NotNull(Player.Find("No. 1"));
		Assert.Null(Player.Find("No. 2"));
		Assert.True(UnityEngine.Object.FindObjectsOfType<IllustsItemRow>().Single(r => r.illust._IllustsID == 2).txtNew.enabled);

		Play.Tap("No. 02");
		Engine.RunFrames(1);
		// Tapping a New card marks it Normal. After the detail closes, its New label is off.
		Assert.Equal(IllustState.Normal, SystemManager.SaveData.UnlockIllusts.Find(i => i.IllustID == 2).Status);
		Assert.Equal(3, UnityEngine.Object.FindObjectOfType<NAsoft_EasyFlow.EasyFlow_UGUI>().coverList.Count);
		Play.Tap("OnClickDetailClose");
		Engine.RunFrames(1);
		Assert.False(UnityEngine.Object.FindObjectsOfType<IllustsItemRow>().Single(r => r.illust._IllustsID == 2).txtNew.enabled);
		Assert.Null(UnityEngine.Object.FindObjectOfType<NAsoft_EasyFlow.EasyFlow_UGUI>());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SettingsChangeTheNameKeepTheSoundSwitchesAndOpenMailLinksAndNews()
	{
		var data = Play.BootReturning();
		Open("OnClickSettings");
		Assert.True(Player.Type("新しい店長"));
		Play.Tap("OnClickInputDone");
		Assert.Contains("名前を変更しました", Player.Screen());
		Assert.Equal("新しい店長", SystemManager.SaveData.UserName);
		Play.Tap("btnYes");
		Play.Tap("btnSE");
		Play.Tap("btnBGM");
		Play.Tap("btnContactUs");
		Play.Tap("OnClickTweet");
		Play.Tap("OnClickHowToUse");
		// The last three reports must be, in order, the contact mail, the Weibo page and the
		// how-to-play page. The mail line carries the URL-encoded version line.
		Assert.StartsWith("[OpenURL] mailto:support@publisher.example?subject=", Engine.Reports[Engine.Reports.Count - 3]);
		Assert.Contains("Ver%20%20%20%20%20%20%3A%201.1.0", Engine.Reports[Engine.Reports.Count - 3]);
		Assert.Equal("[OpenURL] https://weibo.com/example_official", Engine.Reports[Engine.Reports.Count - 2]);
		Assert.Equal("[OpenURL] https://howtoplay.example/play2.html", Engine.Reports[Engine.Reports.Count - 1]);
		Play.Tap("OnClickWhatsNew");
		Assert.NotNull(UnityEngine.Object.FindObjectOfType<TipsViewPanel>());

		Restart(data);
		Open("OnClickSettings");
		// Both sound switches were tapped off and must read OFF after a restart, so they are
		// saved.
		Assert.Contains("[OFF #1]\n[OFF #2]", Player.Screen());
		Assert.False(SoundManager.IsSoundOn());
		Assert.False(SoundManager.IsBGMOn());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void EmptyNameIsRefused()
	{
		Play.BootReturning(save => save.UserName = "店長");
		Open("OnClickSettings");
		// An empty name must leave the saved name alone and restore the input field.
		Assert.True(Player.Type(""));
		Play.Tap("OnClickInputDone");
		Assert.DoesNotContain("名前を変更しました", Player.Screen());
		Assert.Equal("店長", SystemManager.SaveData.UserName);
		Assert.Equal("店長", UnityEngine.Object.FindObjectOfType<InputField>().text);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ShareButtonsCaptureTheScreenWhereAskedShareAndReportSuccess()
	{
		var data = Play.BootReturning();
		Open("OnClickCustomers");
		Press<CustomerItemsRow>("OnClickCustomer", row => row.Customer._CustomerID == 1);
		Play.Tap("btnTwitter");
		Play.Until(() => Engine.Reports.Any(r => r.StartsWith("[Share]")));
		// Twitter sharing writes the screen capture to datas/characters.png under the data folder,
		// and the share report ends with "(image) via twi".
		Assert.True(File.Exists(Path.Combine(data, "datas", "characters.png")));
		Assert.EndsWith("(image) via twi", Engine.Reports.Last());
		Play.Tap("btnLINE");
		Assert.StartsWith("[OpenURL] http://line.me/R/msg/text/?", Engine.Reports.Last());
		Play.Tap("OnClickShareWelletec");
		Assert.EndsWith("http://www.store.example/library/9275/", Engine.Reports.Last());
		Play.Tap("btnClose");
		Play.Tap("OnClickClose");

		int tickets = SystemManager.SaveData.EventTicket;
		// The share menu's Facebook share sends no image and adds one event ticket.
		Open("OnClickShare");
		Play.Tap("btnFacebook");
		Engine.RunFrames(1);
		Assert.EndsWith(" via facebook.katana", Engine.Reports.Last());
		Assert.DoesNotContain("(image)", Engine.Reports.Last());
		Assert.Equal(tickets + 1, SystemManager.SaveData.EventTicket);
		Assert.Empty(Engine.Errors);
	}

	/// <summary>
	/// Taps and then plays half a second so the opened menu is in place.
	/// </summary>
	static void Open(string button)
	{
		Play.Tap(button);
		Engine.RunSeconds(0.5f);
	}

	/// <summary>
	/// Boots again in Japanese from the same data folder. It waits for a settled game scene, then
	/// plays two more seconds.
	/// </summary>
	static void Restart(string data)
	{
		Play.Boot(SystemLanguage.Japanese, data);
		Play.Until(() => Engine.ActiveScene == "game" && GameLogic.Instance() != null && !GameLogic.Instance().IsCharacterChangeWait && !FadeManager.IsFading);
		Engine.RunSeconds(2);
	}

	/// <summary>
	/// Name of the one open PopupMenuBase, or null when none is open. SingleOrDefault throws if two
	/// are open, so stacked menus also fail a test.
	/// </summary>
	static string OpenMenu()
	{
		return UnityEngine.Object.FindObjectsOfType<PopupMenuBase>().Select(m => m.name).SingleOrDefault();
	}

	/// <summary>
	/// GetComponentsInChildren skips inactive objects, so only shown rows are counted.
	/// </summary>
	static int ChatLines()
	{
		return UnityEngine.Object.FindObjectOfType<ChatItems>().contentsParent.GetComponentsInChildren<ChatItemsRow>().Length;
	}

	/// <summary>Presses the newest row of type T the condition picks, through the control calling handler.</summary>
	static void Press<T>(string handler, Func<T, bool> which) where T : Component
	{
		// On failure, the message carries the whole screen text.
		var control = Pressable(handler, which);
		Assert.True(control != null && UIInput.Press(control), "no " + typeof(T).Name + " to press; screen:\n" + Player.Screen());
		Engine.RunFrames(1);
	}

	static Component Pressable<T>(string handler, Func<T, bool> which) where T : Component
	{
		// LastOrDefault picks the last match in Pressables order. Row is looked up twice per
		// control, first to test for null, then to pass it to the condition.
		return Player.Pressables().LastOrDefault(c => Player.Handler(c) == handler && Row<T>(c) != null && which(Row<T>(c)));
	}

	static T Row<T>(Component control) where T : Component
	{
		// Walks from the control up through its parents and returns the first T found. It gives
		// null when no ancestor has one.
		for (var t = control.transform; t != null; t = t.parent)
			if (t.GetComponent<T>() != null) return t.GetComponent<T>();
		return null;
	}
}
