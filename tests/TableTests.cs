/*
 * Tests the table in the game scene for a returning player whose saved data was prepared first:
 * products called by timer or by the heart meter, selling them, changing customers, the phone and
 * event customers, login and share bonuses, and how pause and cold starts make up for time away.
 * Calm gives each test a quiet table by marking the ringing phone and the interstitial offer as
 * just used and by delaying the next product by 5 s. Timings rely on BootReturning running 2 s
 * after the scene settles, so saved timers have already counted down by about that much when a
 * test begins.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Start;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The table of the "game" scene after the tutorial.</summary>
public class TableTests
{
	/// <summary>A new process starts with no menu open; a menu left open by an earlier test stays in this static.</summary>

	static SaveData SD => SystemManager.SaveData;
	static GameLogic GL => GameLogic.Instance();
	/// <summary>
	/// Counts the product tiles on screen, found by the pointer-exit handler each tile carries.
	/// </summary>
	static int Tiles => Player.Pressables().Count(c => Player.Handler(c) == "PointerExitProduct");
	static bool Shows(string text) => Player.Screen().Contains(text);

	/// <summary>No ringing phone, no interstitial offer, no product due for 5 s.</summary>
	static void Calm(SaveData s)
	{
		s.LastMovieEventTime = s.LastMovieVibeTime = s.LastMovieIntersTime = DateTime.Now;
		s.TableData.ProductCallTimeCount = 5;
	}

	static void Talk()
	{
		Play.Tap("btnNextArrow");
		// Taps the arrow until a tap no longer lands, which reads through every line of the talk.
		Play.Until(() => !Player.Tap("btnNextArrow"));
	}

	static void Changed()
	{
		// Waits for a customer change to begin and then to end; waiting only for the end would
		// pass before the change had started.
		Play.Until(() => GL.IsCharacterChangeWait);
		Play.Until(() => !GL.IsCharacterChangeWait);
	}

	/// <summary>
	/// Event customers are those whose customer data is not enabled, which is how they are told
	/// apart from the regular rotation.
	/// </summary>
	static bool IsEventCustomer => !SD.TableData.CustomerData()._Enable;

	/// <summary>
	/// Presses the footer's heart button directly through the UI input, without going through the
	/// scene's named handlers.
	/// </summary>
	static void HeartButton() => UIInput.Press(DefaultUI.Footer.menuButtons[Footer.ButtonIndex.Up].GetComponent<Button>());

	[Fact]
	public void SetUpRestoresTheSavedCustomerTableAndHeader()
	{
		Play.BootReturning(s => {
			Calm(s);
			s.Money = 12345; s.Dia = 7; s.EventTicket = 2; s.AppealLevel = 3;
			s.LineData.SetItem("Event", 1);
			s.ProductLevels.Add(new ProductLevel { ProductID = 3, Level = 1 });
			s.TableData.CustomerID = 2;
			s.TableData.TableItems.Add(new TableItem { ProductID = 3, AreaIndex = 0 });
			s.TableData.TableItems.Add(new TableItem { ProductID = 2, AreaIndex = 4 });
		});
		var screen = Player.Screen();
		Assert.Contains("12,345円", screen);
		Assert.Contains("7個", screen);
		Assert.Contains("魅力度 Lv.3", screen);
		// Exactly the two saved table items come back as tiles, including product 3 that was added
		// to the owned levels.
		Assert.Equal(2, Tiles);
		Assert.Contains("[ID_3.png]", screen);
		// The saved customer ID decides which customer object is built under the customer area.
		Assert.StartsWith("customer_02", GL.customerArea.transform.GetChild(0).name);
		Assert.Equal("2", GL.txtTicketBadgeValue.text);
		Assert.True(GL.ticketBadgeFrame.activeSelf);
		Assert.Equal("1", GL.txtLineBadgeValue.text);
		Assert.Null(Player.Find("OnClickMovieAd"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ProductsOfTheCustomerAppearAndAreSaved()
	{
		// Customer 2 wants products 2, 3 and 16; product 3 is not owned.
		Play.BootReturning(s => { Calm(s); s.TableData.CustomerID = 2; });
		Assert.Equal(0, Tiles);
		// Calm leaves about 3 s on the product timer after the boot's 2 s run, so products land at
		// about 3, 12.5, 22 and 31.5 s, giving four within 32 s.
		Engine.RunSeconds(3.5f + 9.5f * 3);
		Assert.Equal(4, Tiles);
		Assert.Equal(new[] { 0, 1, 2, 3 }, SD.TableData.TableItems.Select(i => i.AreaIndex));
		// Product 3 is never placed because the save does not own it.
		Assert.All(SD.TableData.TableItems, i => Assert.Contains(i.ProductID, new[] { 2, 16 }));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TableHoldsNoMoreThanTheShopsTableSize()
	{
		Play.BootReturning(s => {
			Calm(s);
			for (int i = 0; i < 9; i++) s.TableData.TableItems.Add(new TableItem { ProductID = 1, AreaIndex = i });
		});
		// Nine saved items plus placements at about 3, 12.5 and 22 s would make twelve, but the
		// table stops at ten.
		Engine.RunSeconds(3 + 9.5f * 2);
		Assert.Equal(10, Tiles);
		Assert.Equal(10, SD.TableData.TableItems.Count);
	}

	/// <summary>The product timer waits until the saved table is back after a cold start.</summary>
	[Fact]
	public void ColdStartWithAFullTableAndTheProductTimerDuePlacesNoExtraProduct()
	{
		Play.BootReturning(s => {
			Calm(s);
			s.TableData.ProductCallTimeCount = 0.05f;
			for (int i = 0; i < 10; i++) s.TableData.TableItems.Add(new TableItem { ProductID = 1, AreaIndex = i });
		});
		Assert.Equal(10, Tiles);
	}

	[Fact]
	public void TappingAProductEarnsItsSellingPriceAtItsRank()
	{
		Play.BootReturning(s => {
			Calm(s);
			s.Money = 1000;
			s.ProductLevels.Find(p => p.ProductID == 1).Level = 3;
			s.TableData.TableItems.Add(new TableItem { ProductID = 1, AreaIndex = 0 });
		});
		Play.Tap("PointerExitProduct");
		// At level 3 product 1 sells for 198 yen, so 1000 becomes 1198; the money and the table
		// item change at the moment of the tap.
		Assert.Equal(1198, SD.Money);
		Assert.Empty(SD.TableData.TableItems);
		Engine.RunSeconds(0.5f);
		Assert.Contains("+ 198円", Player.Screen());
		Assert.Contains("1,198円", Player.Screen());
		Engine.RunSeconds(1);
		// The sold tile is gone from the screen after about 1.5 s.
		Assert.Equal(0, Tiles);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void HeartButtonFillsTheMeterAndAFloatingHeartAddsFive()
	{
		Play.BootReturning(Calm);
		// Each press adds 0.01 to the meter; the first floating heart appears only on the fifth
		// press.
		for (int i = 0; i < 4; i++) HeartButton();
		Assert.Null(Player.Find("HeartItem(Clone)"));
		HeartButton();
		Assert.Equal(0.05f, DefaultUI.Footer.imgHeartMeter.fillAmount, 3);
		Engine.RunSeconds(1);
		Play.Tap("HeartItem(Clone)");
		// Tapping the heart adds 0.05 (0.05 to 0.10), and a second tap on the same heart adds
		// nothing.
		Assert.Equal(0.10f, DefaultUI.Footer.imgHeartMeter.fillAmount, 3);
		Assert.False(Player.Tap("HeartItem(Clone)"));
		Assert.Equal(0.10f, DefaultUI.Footer.imgHeartMeter.fillAmount, 3);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void FullHeartMeterWrapsToZeroAndCallsTheDearestProductThreeTimes()
	{
		// Customer 1 wants products 1 (150 yen) and 16 (250 yen).
		Play.BootReturning(Calm);
		// 99 presses bring the meter to 0.99, and the heart's 0.05 takes it past full, so it wraps
		// to 0.
		for (int i = 0; i < 99; i++) HeartButton();
		Play.Tap("HeartItem(Clone)");
		Assert.Equal(0f, DefaultUI.Footer.imgHeartMeter.fillAmount);
		// Product 16 is the dearer of customer 1's two products at 250 yen, and it is placed three
		// times.
		Assert.Equal(new[] { 16, 16, 16 }, SD.TableData.TableItems.Select(i => i.ProductID));
		Assert.Equal(3, Tiles);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void FullHeartMeterWithRuiWhoWantsNoProductPlacesNothing()
	{
		// Customer 10 wants no product, so the full meter places nothing and raises no error.
		Play.BootReturning(s => { Calm(s); s.TableData.CustomerID = 10; });
		for (int i = 0; i < 99; i++) HeartButton();
		Play.Tap("HeartItem(Clone)");
		Assert.Equal(0, Tiles);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void CustomerChangeDrawsAnotherCustomerWhoseProductsAreAllOwned()
	{
		Play.BootReturning(s => {
			Calm(s);
			s.ProductLevels.Add(new ProductLevel { ProductID = 3, Level = 1 });
			// A 5 s customer timer lets the change come shortly after boot.
			s.TableData.CustomerChangeTimeCount = 5;
			s.TableData.TableItems.Add(new TableItem { ProductID = 1, AreaIndex = 0 });
		});
		Changed();
		Assert.Equal(2, SD.TableData.CustomerID);
		Assert.StartsWith("customer_02", GL.customerArea.transform.GetChild(0).name);
		// Every product the new customer wants must be owned; after adding product 3, customer 2
		// qualifies.
		Assert.All(SD.TableData.CustomerData()._MustProducts, id => Assert.Contains(SD.ProductLevels, p => p.ProductID == id));
		Assert.Empty(SD.TableData.TableItems);
		Assert.Equal(0, Tiles);
		// The change clears the table and restarts the customer timer at close to 180 s.
		Assert.InRange(SD.TableData.CustomerChangeTimeCount, 175f, 180f);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void InterstitialBetweenCustomersFillsTheTable()
	{
		// A last interstitial time of MinValue makes the offer due at the next customer change.
		Play.BootReturning(s => { Calm(s); s.LastMovieIntersTime = DateTime.MinValue; s.TableData.CustomerChangeTimeCount = 5; });
		Talk();
		Play.Tap("btnYes");
		Play.Until(() => Engine.Reports.Contains("[Ad] interstitial"));
		Play.Until(() => !GL.IsCharacterChangeWait);
		// After the ad is reported, the table is filled to all ten tiles.
		Assert.Equal(10, Tiles);
		Assert.Empty(Engine.Errors);
	}

	/// <summary>At level 10, 100 million yen gives illust 21; once it is had, 300 million gives 22.</summary>
	[Theory]
	[InlineData(100000000L, 21, "売上1億円達成！")]
	[InlineData(300000000L, 22, "売上3億円達成！")]
	public void TargetAmountAtLevelTenUnlocksItsIllust(long money, int illust, string text)
	{
		Play.BootReturning(s => {
			Calm(s);
			s.Money = money; s.AppealLevel = 10; s.TableData.CustomerChangeTimeCount = 5;
			// Illust 21 is already owned in the second case, so the 300 million target is the one
			// met.
			if (illust == 22) s.UnlockIllusts.Add(new UnlockIllust { IllustID = 21, Status = Utilities.IllustState.Normal });
		});
		Play.Tap(text);
		Play.Tap("btnIllustClose");
		Play.Until(() => !GL.IsCharacterChangeWait);
		Assert.Equal(Utilities.IllustState.New, SD.UnlockIllusts.Find(u => u.IllustID == illust).Status);
		// The unlocked illust is marked new, and an "Event" line item with the same number raises
		// the line badge.
		Assert.Contains(SD.LineData.Items, l => l.EventType == "Event" && l.EventValue == illust);
		Assert.True(GL.lineBadgeFrame.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TimedEventCustomerComesAfterTheCoolDownAndLeavesAfterTenSeconds()
	{
		// The last event customer was 13 hours ago, so the cool-down is over by the next change.
		Play.BootReturning(s => { Calm(s); s.LastCustomerEventTime = DateTime.Now.AddHours(-13); s.TableData.CustomerChangeTimeCount = 5; });
		Play.Until(() => GL.IsCharacterChangeWait);
		Talk();
		Play.Until(() => !GL.IsCharacterChangeWait);
		Assert.True(IsEventCustomer);
		// The event customer fills the table, and a further timed event is not yet allowed.
		Assert.Equal(10, Tiles);
		Assert.False(SD.CanCustomerSpecialEvent());
		Changed();
		// After the event customer leaves, customer 1 returns.
		Assert.Equal(1, SD.TableData.CustomerID);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PhoneWithATicketCallsTheEventCustomerForOneTicket()
	{
		Play.BootReturning(s => { Calm(s); s.EventTicket = 1; s.Dia = 5; });
		Play.Tap("OnClickPhone");
		// The dialog shows the ticket count of 1.
		Assert.Contains("<size=54> 1 </size>", Player.Screen());
		Play.Tap("btnYes");
		Changed();
		Assert.True(IsEventCustomer);
		Assert.Equal(0, SD.EventTicket);
		// The ticket pays for the call, so the diamond count stays at 5.
		Assert.Equal(5, SD.Dia);
		Assert.False(GL.ticketBadgeFrame.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(0)]
	public void PhoneWithoutATicketTakesADiamondElseLeadsToTheDiamondShop(int dia)
	{
		Play.BootReturning(s => { Calm(s); s.EventTicket = 0; s.Dia = dia; });
		Play.Tap("OnClickPhone");
		Play.Tap("btnYes");
		// With no ticket the game offers to spend a diamond instead.
		Assert.Contains("ヒロ様チケットがありません", Player.Screen());
		Play.Tap("btnYes");
		if (dia > 0) {
			Changed();
			Assert.True(IsEventCustomer);
			Assert.Equal(0, SD.Dia);
			Assert.Equal("0個", GL.header.txtDia.text);
		} else {
			Assert.Contains("ダイヤが足りません", Player.Screen());
			Play.Tap("btnYes");
			// With no diamonds the second confirmation opens the diamond shop showing 0, and no
			// customer change begins.
			Play.Until(() => Shows("所持ダイヤ 0個"));
			Assert.False(GL.IsCharacterChangeWait);
		}
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void RingingPhoneOffersAMovieThatGrantsATicket()
	{
		Play.BootReturning(s => {
			Calm(s);
			s.EventTicket = 0;
			// Both movie times are 9 hours back, so the ringing movie offer is available.
			s.LastMovieEventTime = s.LastMovieVibeTime = DateTime.Now.AddHours(-9);
		});
		var movie = GL.uiButtons.Last();
		Assert.NotNull(movie.GetComponent<iTween>());
		// The ringing button is animating, and another ring is not allowed while it does.
		Assert.False(SD.CanMovieVibration());
		Play.Tap("OnClickMovieAd");
		Talk();
		Play.Tap("動画を見る");
		Assert.Contains("[Ad] video", Engine.Reports);
		Play.Until(() => Shows("ヒロ様チケットを1枚獲得しました！"));
		Assert.Equal(1, SD.EventTicket);
		Assert.Equal("1", GL.txtTicketBadgeValue.text);
		// Watching the video grants one ticket, hides the movie button and stops another movie
		// event.
		Assert.False(movie.gameObject.activeSelf);
		Assert.False(SD.CanMovieEvent());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LoginBonusOnTheThirdDayGrantsATicketAndTheDrivingIllust()
	{
		Play.BootReturning(s => {
			Calm(s);
			s.EventTicket = 0;
			s.LoginData.LastLoginDateTime = DateTime.Now.AddDays(-1);
			s.LoginData.CurrentLoginDay = 2;
		});
		Play.Until(() => Player.Find("btnClose") != null);
		Assert.Contains("初回ログイン3日目", Player.Screen());
		Assert.Contains("7日目", Player.Screen());
		// The day moves from 2 to 3 while the bonus is shown, but the ticket arrives only after
		// the bonus is closed.
		Assert.Equal(3, SD.LoginData.CurrentLoginDay);
		Assert.Equal(0, SD.EventTicket);
		Play.Tap("btnClose");
		Play.Until(() => !GL.IsCharacterChangeWait && Player.Find("btnClose") == null);
		Assert.Equal(1, SD.EventTicket);
		Assert.Equal("1", GL.txtTicketBadgeValue.text);
		// Day 3 also unlocks the Driving illust.
		Assert.Contains(SD.UnlockIllusts, u => u.IllustID == (int)SystemManager.SpecialEvent.Driving);
		Assert.Empty(Engine.Errors);
	}

	/// <summary>Day 7 gives a diamond and the Illumination illust; a 7th day wraps to day 1; a missed day starts over.</summary>
	[Theory]
	[InlineData(6, 1, 7, 0, 1)]
	[InlineData(7, 1, 1, 1, 0)]
	[InlineData(4, 3, 1, 1, 0)]
	public void LoginDaysCountAndWrapAfterSevenDays(int day, int daysAway, int newDay, int tickets, int dia)
	{
		Play.BootReturning(s => {
			Calm(s);
			s.EventTicket = 0; s.Dia = 0;
			s.LoginData.LastLoginDateTime = DateTime.Now.AddDays(-daysAway);
			s.LoginData.CurrentLoginDay = day;
		});
		Play.Tap("btnClose");
		Play.Until(() => !GL.IsCharacterChangeWait && Player.Find("btnClose") == null);
		Assert.Equal(newDay, SD.LoginData.CurrentLoginDay);
		Assert.Equal(tickets, SD.EventTicket);
		Assert.Equal(dia, SD.Dia);
		Assert.Equal(newDay == 7, SD.UnlockIllusts.Exists(u => u.IllustID == (int)SystemManager.SpecialEvent.Illumination));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SharingGrantsATicketOnceADay()
	{
		Play.BootReturning(s => { Calm(s); s.EventTicket = 0; });
		Play.Tap("OnClickShare");
		Play.Tap("btnTwitter");
		Assert.Contains(Engine.Reports, r => r.StartsWith("[Share]"));
		Assert.Equal(1, SD.EventTicket);
		// The share button hides once the ticket is granted.
		Assert.Null(Player.Find("OnClickShare"));
		Engine.Pause(true);
		Engine.Pause(false);
		Engine.RunSeconds(1);
		// A pause and resume on the same day does not bring the button back.
		Assert.Null(Player.Find("OnClickShare"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ShareBonusAndInterstitialComeBackOnTheSameDayOfAnotherMonth()
	{
		// A date years back in the first month, on today's day number, checks that both once-a-day
		// checks compare the whole date and not only the day of the month.
		var sameDay = new DateTime(2000, 1, DateTime.Now.Day);
		Play.BootReturning(s => { Calm(s); s.LastShareTime = s.LastMovieIntersTime = sameDay; s.TableData.CustomerChangeTimeCount = 5; });
		Assert.NotNull(Player.Find("OnClickShare"));
		Talk();
		// The interstitial offer appears at the next customer change.
		Assert.NotNull(Player.Find("btnYes"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PauseSavesAndResumeCatchesUpTheTimeAway()
	{
		Play.BootReturning(s => { Calm(s); s.TableData.CustomerChangeTimeCount = 100; });
		// The save file is deleted first so that only the pause can have written it again.
		File.Delete(SystemManager.GetSaveDataPath());
		Engine.Pause(true);
		Assert.True(File.Exists(SystemManager.GetSaveDataPath()));
		// Moving the pause time 100 s back makes the resume treat 100 s as time away.
		typeof(GameLogic).GetField("pausingDateTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(GL, DateTime.Now.AddSeconds(-100));
		SD.LoginData.LastLoginDateTime = DateTime.Now.AddDays(-1);
		Engine.Pause(false);
		// A 100 s timer less 100 s away would be 0, but a timer of 20 s or more keeps at least 20
		// s.
		Assert.Equal(20f, SD.TableData.CustomerChangeTimeCount);
		// 100 s away is far past the remaining product timer, so the table is filled to ten.
		Assert.Equal(10, SD.TableData.TableItems.Count);
		Assert.Equal(10, Tiles);
		// The day-old login date makes the resume open the login bonus, which has to be closed.
		Play.Tap("btnClose");
		Play.Until(() => !DefaultUI.IsOpenMenus);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void NoFramesRunWhilePausedAndResumePlacesProductsForTheRealTimeAway()
	{
		Play.BootReturning(Calm);
		int tiles = Tiles;
		SD.TableData.ProductCallTimeCount = 9f;
		Engine.Pause(true);
		Engine.RunSeconds(1);
		// No frames run while paused, so the product timer stays at 9 through a second of engine
		// time.
		Assert.Equal(9f, SD.TableData.ProductCallTimeCount);
		Engine.Pause(false);
		Assert.Equal(tiles, Tiles);
		SD.TableData.ProductCallTimeCount = 0.5f;
		Engine.Pause(true);
		Engine.RunSeconds(1);
		Engine.Pause(false);
		Assert.Equal(tiles + 1, Tiles);
		// A 0.5 s timer runs out during 1 s away, so one product is placed and the 9.5 s period
		// restarts with about 0.5 s already used.
		Assert.InRange(SD.TableData.ProductCallTimeCount, 8.5f, 9f);
		Assert.Empty(Engine.Errors);
	}

	/// <summary>A cold start takes the time away off the customer timer: a timer under 20 s keeps
	/// at least 5 s, a longer one at least 20 s; the time away places a product each 9.5 s once the
	/// product timer has run out, and a long absence fills the table.</summary>
	[Theory]
	[InlineData(100f, 100, 20f, 10)]
	[InlineData(10f, 100, 5f, 10)]
	[InlineData(15f, 5, 10f, 0)]
	[InlineData(200f, 30, 170f, 3)]
	public void ColdStartTakesTheTimeAwayOffTheTimerWithItsFloors(float timer, int secondsAway, float expected, int tiles)
	{
		Play.BootReturning(s => {
			Calm(s);
			s.TableData.ProductCallTimeCount = 9.5f;
			s.TableData.CustomerChangeTimeCount = timer;
			s.LoginData.LastLoginDateTime = DateTime.Now.AddSeconds(-secondsAway);
		});
		// The expected value is checked 1 to 3 s lower, since the timer also runs during loading
		// and the boot's 2 s. Traced cases: 15 - 5 gives 10; 200 - 30 gives 170; 10 - 100 stops at
		// 5; 100 - 100 stops at 20.
		Assert.InRange(SD.TableData.CustomerChangeTimeCount, expected - 3, expected - 1);
		// With a 9.5 s product timer, 30 s away places products at 9.5, 19 and 28.5 s, giving 3; 5
		// s away places none.
		Assert.Equal(tiles, Tiles);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void DebugPanelButtonsFillChangeCallReloadAndReset()
	{
		Play.BootReturning(Calm);
		GL.debugPanel.SetActive(true);
		Play.Tap("Debug1");
		// Debug1 fills the table.
		Assert.Equal(10, Tiles);
		Play.Tap("Debug2");
		Changed();
		// Debug2 changes the customer, which clears the table.
		Assert.Equal(0, Tiles);
		Play.Tap("Debug3");
		Talk();
		Play.Until(() => !GL.IsCharacterChangeWait);
		// Debug3 calls the event customer through its talk.
		Assert.True(IsEventCustomer);
		Play.Tap("Debug0");
		// Debug0 closes the panel, so its buttons can no longer be found.
		Assert.Null(Player.Find("Debug4"));
		var game = GL;
		game.debugPanel.SetActive(true);
		Play.Tap("Debug4");
		// Debug4 reloads the scene, so a new GameLogic instance has to appear.
		Play.Until(() => GL != game && Engine.ActiveScene == "game");
		GL.debugPanel.SetActive(true);
		Play.Tap("Debug5");
		Play.Tap("同意");
		Play.Until(() => Engine.ActiveScene == "intro");
		Assert.Equal(TutorialManager.Scene.Introduction, TutorialManager.GetScene());
		// Debug5 resets the data and sends the player back through the agreement to the intro with
		// no money.
		Assert.Equal(0, SD.Money);
		Assert.Empty(Engine.Errors);
	}
}
