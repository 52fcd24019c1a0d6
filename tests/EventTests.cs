/*
 * Drives the game from a returning save through the special events (Rui brought by the sister app,
 * Birthday, Complete), the review prompt, the back-key quit prompt and the menu ads. After the
 * rule marker, the tests check that each event plays only once and never while a condition is
 * missing. The helpers prepare saves (Calm, NearlyBirthday), act (RankUpFirstProduct), wait
 * (Settle) and check the saved and shown traces of an event (AssertEventRecorded).
 */
using System;
using System.Linq;
using Google2u;
using Start;
using UnityEngine;
using UnityEngine.UI;
using Utilities;
using Xunit;

/// <summary>Special events, the review and quit prompts, banner and menu interstitial.</summary>
public class EventTests
{
	/// <summary>
	/// The tests add this package to the stub's installed list, then pause and resume the engine
	/// before looking for Rui.
	/// </summary>
	const string SisterApp = "com.norrevo.hostesses";

	/// <summary>
	/// Read on every use instead of kept, so it follows the save SystemManager currently holds. In
	/// the back-key test, after Engine.Quit and LoadingSaveData, it reads the reloaded one.
	/// </summary>
	static SaveData Save { get { return SystemManager.SaveData; } }

	/// <summary>No interstitial video between customers, so the table stays calm.</summary>
	static void Calm(SaveData save) { save.LastMovieIntersTime = DateTime.Now; }

	/// <summary>Everything Birthday needs but the rank-up, less what is named.</summary>
	static Action<SaveData> NearlyBirthday(string missing = "")
	{
		// Sets appeal level and shop to the last rows' IDs, owns every product at rank 1, unlocks
		// illust 20 and gives ample money. "level" or "shop" sets that value one below the last,
		// "product" leaves out the last product row, and "rui" skips illust 20. Any other value,
		// including the default "", leaves every condition met.
		return save => {
			Calm(save);
			save.Money = 1000000000L;
			save.AppealLevel = Levels.Instance.Rows.Last()._LevelID - (missing == "level" ? 1 : 0);
			save.ShopID = Shops.Instance.Rows.Last()._ShopID - (missing == "shop" ? 1 : 0);
			save.ProductLevels = Products.Instance.Rows.Take(Products.Instance.Rows.Count - (missing == "product" ? 1 : 0))
				.Select(p => new ProductLevel { ProductID = p._ProductID, Level = 1 }).ToList();
			if (missing != "rui") save.UnlockIllust(20, IllustState.Normal);
		};
	}

	/// <summary>
	/// Opens the product menu, waits for its rows, presses the first control Player.Pressables
	/// lists with that handler, and taps the rank-up button. The save's money must cover the cost.
	/// </summary>
	static void RankUpFirstProduct()
	{
		Play.Tap("OnClickMenus");
		Play.Until(() => Player.Find("OnClickProductMenu") != null);
		Assert.True(UIInput.Press(Player.Pressables().First(c => Player.Handler(c) == "OnClickProductMenu")));
		Play.Tap("btnPurchase");
	}

	static void Settle()
	{
		// Polls until no character change is pending and no fade runs, so later asserts see the
		// settled table.
		Play.Until(() => !GameLogic.Instance().IsCharacterChangeWait && !FadeManager.IsFading);
	}

	/// <summary>
	/// Single throws on zero or several matches, so exactly one unlock entry and one Event chat
	/// line must exist. The badge text must equal LineData.BadgeCount and its frame must be
	/// showing.
	/// </summary>
	static void AssertEventRecorded(int illust)
	{
		Assert.Equal(IllustState.New, Save.UnlockIllusts.Single(u => u.IllustID == illust).Status);
		Assert.True(Save.LineData.Items.Single(i => i.EventType == "Event" && i.EventValue == illust).IsNew);
		Assert.Equal(Save.LineData.BadgeCount().ToString(), GameLogic.Instance().txtLineBadgeValue.text);
		Assert.True(GameLogic.Instance().lineBadgeFrame.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SisterAppOnThePhoneBringsRuiWithHerChatAndIllust()
	{
		Play.BootReturning(Calm);
		AndroidNativeUtility.InstalledPackages.Add(SisterApp);
		// Pausing and resuming right after the package is added is what the test relies on to
		// start the event.
		Engine.Pause(true);
		Engine.Pause(false);
		Play.Until(() => Player.Screen().Contains("はじめまして、るいです。"));
		Play.Tap("btnIllustClose");
		Settle();
		// After the illust closes, customer 10 must be the one at the table.
		Assert.Equal(10, Save.TableData.CustomerID);
		Assert.DoesNotContain("はじめまして、るいです。", Player.Screen());
		AssertEventRecorded(20);
	}

	[Fact]
	public void SisterAppWithTheChatOpenBringsRuiAndTheGameGoesOn()
	{
		Play.BootReturning(Calm);
		Play.Tap("OnClickChat");
		AndroidNativeUtility.InstalledPackages.Add(SisterApp);
		Engine.Pause(true);
		Engine.Pause(false);
		Play.Tap("btnIllustClose");
		Settle();
		Assert.Equal(10, Save.TableData.CustomerID);
		AssertEventRecorded(20);
	}

	[Fact]
	public void BirthdayPlaysAfterTheRankUpThatCompletesTheShop()
	{
		Play.BootReturning(NearlyBirthday());
		RankUpFirstProduct();
		// The localized text is matched together with the "[" that Player.Screen() shows in front
		// of it.
		Play.Until(() => Player.Screen().Contains("[" + Google2uStringLocalize.GetLocalize(Languages.rowIds.ThanksBirthDay)));
		Play.Tap("OnClickCloseText");
		Play.Tap("btnIllustClose");
		Settle();
		AssertEventRecorded(16);
		// The rank-up that set off the event must still have been applied.
		Assert.Contains("Rank 2", Player.Screen());
	}

	[Fact]
	public void CompletePlaysWhenTheChatFindsEveryCard()
	{
		Play.BootReturning(save => {
			Calm(save);
			// Illusts 1 to 22 are unlocked, so opening the chat must add illust 23 and its single
			// Event line.
			for (int id = 1; id <= 22; id++) save.UnlockIllust(id, IllustState.Normal);
		});
		Play.Tap("OnClickChat");
		Play.Until(() => Player.Screen().Contains("[" + Google2uStringLocalize.GetLocalize(Languages.rowIds.AllCardCollected)));
		Play.Tap("OnClickCloseText");
		Play.Tap("btnIllustClose");
		Settle();
		Assert.NotNull(UnityEngine.Object.FindObjectOfType<ChatItems>());
		Assert.Equal(IllustState.New, Save.UnlockIllusts.Single(u => u.IllustID == 23).Status);
		Assert.Single(Save.LineData.Items, i => i.EventType == "Event" && i.EventValue == 23);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ReviewAskedAfterTheNewsAtLevelFourRewardsOnce()
	{
		Play.BootReturning(save => {
			Calm(save);
			save.AppealLevel = 4;
			save.LoginData.LastLoginDateTime = DateTime.Now;
			SystemManager.SetTipsCheck(true);
			SystemManager.SetTextADCheck(true);
		}, daily: true);
		Play.Tap("OnClickClose");
		Play.Until(() => Engine.ActiveScene == "game" && GameLogic.Instance() != null);
		Settle();
		// By the time the scene settles at appeal level 4, the review key is already set to 1. The
		// prompt itself only shows after the chat is closed.
		Assert.Equal(1, PlayerPrefs.GetInt("PrefKey.Review"));
		int dia = Save.Dia;
		Play.Tap("OnClickChat");
		Play.Tap("OnClickClose");
		Assert.Contains(Google2uStringLocalize.GetLocalize(Languages.rowIds.ReviewQuestion), Player.Screen());
		// The first はい answers the review question and the second confirms the follow-up. Only
		// then must the platform's review URL open, with one diamond granted and the reviewed key
		// set.
		Play.Tap("はい");
		Play.Tap("はい");
		Assert.Contains("[OpenURL] " + PlayerSettingsValue.URL_APP_REVIEW[Platform.OS], Engine.Reports);
		Assert.Contains(Google2uStringLocalize.GetLocalize(Languages.rowIds.ReviewThanks), Player.Screen());
		Assert.Equal(dia + 1, Save.Dia);
		Assert.Equal(1, PlayerPrefs.GetInt("PrefKey.Reviewed"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void BackKeyClosesTheMenuThenAsksOnceAndQuitSaves()
	{
		Play.BootReturning(Calm);
		Play.Tap("OnClickMenus");
		// With a menu open, one back press only closes it. The frame after it lets the close
		// finish.
		Input.Release(KeyCode.Escape);
		Engine.RunFrames(1);
		Assert.Null(UnityEngine.Object.FindObjectOfType<ProductMenuItems>());
		Assert.False(DefaultUI.IsOpenMenus);
		// Three more presses with nothing open must still leave a single quit dialog.
		for (int i = 0; i < 3; i++) {
			Input.Release(KeyCode.Escape);
			Engine.RunFrames(1);
		}
		string question = Google2uTextLocalize.Translate(Languages.rowIds.AppQuitMessage);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<DefaultDialog>());
		Assert.Contains(question, Player.Screen());
		// Money changes after the dialog but before the answer, so 777 survives the reload only if
		// quitting saves.
		Save.Money = 777;
		Play.Tap("はい");
		Assert.Contains("[Quit]", Engine.Reports);
		Assert.True(Engine.QuitRequested);
		// Carries out the quit the game requested.
		Engine.Quit();
		SystemManager.LoadingSaveData();
		Assert.Equal(777, Save.Money);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void MenuShowsTheBannerAndInterstitialAndClosingHidesTheBanner()
	{
		Play.BootReturning(Calm);
		// Cleared first, so the exact-sequence check sees only what opening the menu reports.
		Engine.Reports.Clear();
		Play.Tap("OnClickMenus");
		Assert.Equal(new[] { "[Ad] banner shown", "[Ad] interstitial" }, Engine.Reports);
		Play.Tap("OnClickClose");
		Assert.Equal("[Ad] banner hidden", Engine.Reports.Last());
		Assert.Empty(Engine.Errors);
	}

	// ---- rules ----

	[Fact]
	public void RuiEventPlaysOnlyOnce()
	{
		// Illust 20 is already unlocked, so the sister app must bring no chat, no change of
		// customer and no Event line.
		Play.BootReturning(save => { Calm(save); save.UnlockIllust(20, IllustState.Normal); });
		int customer = Save.TableData.CustomerID;
		AndroidNativeUtility.InstalledPackages.Add(SisterApp);
		Engine.Pause(true);
		Engine.Pause(false);
		// Eight seconds of play give the event room to start if it would.
		Engine.RunSeconds(8);
		Assert.Null(UnityEngine.Object.FindObjectOfType<ChatItems>());
		Assert.Equal(customer, Save.TableData.CustomerID);
		Assert.DoesNotContain(Save.LineData.Items, i => i.EventType == "Event" && i.EventValue == 20);
	}

	[Fact]
	public void BirthdayPlaysOnlyOnce()
	{
		// Birthday's illust 16 is already unlocked, so the completing rank-up must show no illust
		// and leave it Normal.
		Play.BootReturning(save => { NearlyBirthday()(save); save.UnlockIllust(16, IllustState.Normal); });
		RankUpFirstProduct();
		Engine.RunSeconds(5);
		Assert.Null(UnityEngine.Object.FindObjectOfType<ShowIllust>());
		Assert.Equal(IllustState.Normal, Save.UnlockIllusts.Single(u => u.IllustID == 16).Status);
	}

	[Theory]
	[InlineData("level")]
	[InlineData("shop")]
	[InlineData("product")]
	[InlineData("rui")]
	public void NoBirthdayWhileAConditionIsMissing(string missing)
	{
		Play.BootReturning(NearlyBirthday(missing));
		RankUpFirstProduct();
		Engine.RunSeconds(5);
		Assert.Null(UnityEngine.Object.FindObjectOfType<ShowIllust>());
		// Besides no illust showing, no unlock entry for 16 may exist, while the rank-up itself
		// still lands.
		Assert.DoesNotContain(Save.UnlockIllusts, u => u.IllustID == 16);
		Assert.Contains("Rank 2", Player.Screen());
	}

	[Fact]
	public void ReviewThresholdMovesUpAndNoOffersTheMail()
	{
		// Level 5 with the review key at 1 asks at once, and asking must move the next review
		// level to 6. After いいえ and the mail offer, the same level 5 must not ask again, and the
		// reviewed key stays 0.
		Play.BootReturning(save => { Calm(save); save.AppealLevel = 5; PlayerPrefs.SetInt("PrefKey.Review", 1); });
		string question = Google2uStringLocalize.GetLocalize(Languages.rowIds.ReviewQuestion);
		Play.Tap("OnClickChat");
		Play.Tap("OnClickClose");
		Assert.Contains(question, Player.Screen());
		Assert.Equal(6, Save.NextReviewAppealLevel);
		Play.Tap("いいえ");
		Assert.Contains(Google2uStringLocalize.GetLocalize(Languages.rowIds.AppImprove), Player.Screen());
		Play.Tap("はい");
		Assert.StartsWith("[OpenURL] mailto:", Engine.Reports.Last());
		Engine.RunSeconds(1);
		Play.Tap("OnClickChat");
		Play.Tap("OnClickClose");
		Assert.DoesNotContain(question, Player.Screen());
		Assert.Equal(0, PlayerPrefs.GetInt("PrefKey.Reviewed"));
		Assert.Empty(Engine.Errors);
	}
}
