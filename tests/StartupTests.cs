/*
 * Tests the launch path from the loading screen to the game: language fallback, a broken save
 * file, the bundle download meter and its failure, restarting an unfinished tutorial, and the
 * daily news, tips and text ad screens. Most tests boot twice on the same data folder, so the
 * second launch can show that a once-a-day screen stays hidden. They watch Engine.Reports for web
 * views and opened links, and swap Engine.ServerRoot or reachability partway through to force
 * network failures.
 */
using System;
using System.IO;
using System.Linq;
using Start;
using UnityEngine;
using Xunit;

/// <summary>Language, save, loading, routing, news, tips and text ad at the start.</summary>
public class StartupTests
{
	static bool InGame() { return Engine.ActiveScene == "game"; }
	/// <summary>
	/// Used as a server root that holds no files, so any download that follows fails.
	/// </summary>
	static string EmptyFolder() { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "club-tests", Guid.NewGuid().ToString("N"))).FullName; }
	/// <summary>
	/// A news page counts as shown when a web-view report has been logged.
	/// </summary>
	static bool NewsShown() { return Engine.Reports.Exists(r => r.StartsWith("[WebView] ")); }

	[Theory]
	[InlineData(SystemLanguage.English, "Please wait...")]
	[InlineData(SystemLanguage.ChineseSimplified, "请稍候")]
	[InlineData(SystemLanguage.ChineseTraditional, "請稍候")]
	[InlineData(SystemLanguage.French, "しばらくお待ちください")]
	public void TextsComeFromThePhonesLanguageOrJapanese(SystemLanguage language, string pleaseWait)
	{
		Play.BootReturning(daily: true, language: language);
		Play.Until(() => Player.Screen().Contains(pleaseWait));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void UnreadableSaveMakesANewPlayer()
	{
		var data = Play.BootReturning(save => save.Money = 777);
		// The save is overwritten with text that cannot be read, before the next launch loads it.
		File.WriteAllText(SystemManager.GetSaveDataPath(), "not a save\n");
		Play.Boot(data: data);
		Play.Until(() => Player.Find("同意") != null);
		Assert.Equal(0, SystemManager.SaveData.Money);
		Assert.Equal(TutorialManager.Scene.FirstIntro, TutorialManager.GetScene());
		Assert.False(PlayerPrefs.HasKey("PrefKey.Informations"));
		Assert.DoesNotContain("not a save", File.ReadAllText(SystemManager.GetSaveDataPath()));
		// The unreadable file is kept next to the new save under a ".bak" suffix with its bytes
		// unchanged, and exactly one error is logged for it.
		Assert.Equal("not a save\n", File.ReadAllText(SystemManager.GetSaveDataPath() + ".bak"));
		SystemManager.LoadingSaveData();
		Assert.Equal(0, SystemManager.SaveData.Money);
		Play.Tap("同意");
		Play.Until(() => Engine.ActiveScene == "intro");
		Assert.Single(Engine.Errors);
	}

	[Fact]
	public void LoadingAsksPrivacyOnceFillsTheMeterAndCompletes()
	{
		var data = Play.Boot();
		Play.Tap("利用规则");
		Assert.Contains("[OpenURL] https://www.publisher.example/static/PrivacyPolicy.html", Engine.Reports);
		var loader = UnityEngine.Object.FindObjectOfType<InitLoader>();
		Assert.True(loader.imgLoading.gameObject.activeSelf);
		// The meter is first caught partway, then full, so it is shown to rise instead of jumping
		// straight to its end value.
		Play.Until(() => loader.imgMeter.fillAmount > 0f && loader.imgMeter.fillAmount < 0.98f);
		Play.Until(() => loader.imgMeter.fillAmount == 1f);
		Assert.NotNull(AssetBundles.AssetBundleManager.GetLoadedAssetBundle("sprites/sofas", out _));
		Play.Until(() => Engine.ActiveScene == "intro");

		Play.Boot(data: data);
		bool asked = false;
		// The "or" with assignment latches a dialog that was seen on any poll, so the assertion
		// still fails if the dialog appeared and closed before the intro loaded.
		Play.Until(() => (asked |= Player.Find("同意") != null) || Engine.ActiveScene == "intro");
		Assert.False(asked);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void UnreachableBundlesResetTheMeterAndRetryStartsOver()
	{
		Play.Boot();
		var server = Engine.ServerRoot;
		var loader = UnityEngine.Object.FindObjectOfType<InitLoader>();
		Play.Tap("同意");
		// Waiting for a partly filled meter means the bundle download has started before the
		// server folder is swapped for an empty one.
		Play.Until(() => loader.imgMeter.fillAmount > 0f && loader.imgMeter.fillAmount < 0.98f);
		Engine.ServerRoot = EmptyFolder();
		Play.Until(() => Player.Screen().Contains("データのダウンロードに失敗しました。"));
		Assert.Equal(0f, loader.imgMeter.fillAmount);
		Assert.False(loader.imgLoading.gameObject.activeSelf);
		Engine.ServerRoot = server;
		Play.Tap("再試行");
		Play.Until(() => Engine.ActiveScene == "intro");
		// The only error expected is the failed sprite bundle from the first attempt; the retry
		// must start over without logging more.
		Assert.StartsWith("AssetBundle sprites/", Assert.Single(Engine.Errors));
	}

	[Theory]
	[InlineData(TutorialManager.Scene.OwnerQuestion, "intro", TutorialManager.Scene.Introduction)]
	[InlineData(TutorialManager.Scene.Menu, "game", TutorialManager.Scene.GameIntro)]
	public void UnfinishedTutorialRestartsWithFreshData(TutorialManager.Scene reached, string scene, TutorialManager.Scene restart)
	{
		// The tutorial step is set inside the prepare callback, so the stored step is saved
		// together with the money that must then be wiped.
		Play.BootReturning(save => { save.Money = 777; TutorialManager.SetScene(reached); }, daily: true);
		Play.Until(() => Engine.ActiveScene == scene);
		Assert.Equal(restart, TutorialManager.GetScene());
		Assert.Equal(0, SystemManager.SaveData.Money);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void NewsShowsOnceADayThenGoesOn()
	{
		var data = Play.BootReturning(daily: true);
		Play.Until(() => Player.Screen().Contains("しばらくお待ちください"));
		Play.Until(NewsShown);
		Assert.StartsWith("[WebView] https://info.example/info/news.html?ts=", Engine.Reports.Last());
		// Showing the news also sets this preference to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("PrefKey.Review"));
		Play.Tap("OnClickClose");
		// The news close button must remain while "btnClose" is gone, so only the news layer is
		// closed.
		Play.Until(() => Player.Find("btnClose") == null && Player.Find("OnClickClose") != null);

		Play.Boot(data: data);
		Play.Until(() => Player.Find("OnClickClose") != null || InGame());
		Assert.False(NewsShown());
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void NewsOfflineOrFailedShowsTheNetworkErrorAndGoesOn(bool offline)
	{
		Play.BootReturning(save => SystemManager.SetTipsCheck(true), daily: true, language: SystemLanguage.English);
		var meter = UnityEngine.Object.FindObjectOfType<InitLoader>().imgMeter;
		// The meter must be seen under 0.98 and then at or above it, so the failure is set up
		// after the bundles finish and before the news request is made.
		Play.Until(() => meter.fillAmount < 0.98f);
		Play.Until(() => meter.fillAmount >= 0.98f);
		if (offline) Engine.Reachability = NetworkReachability.NotReachable;
		else Engine.ServerRoot = EmptyFolder();
		Play.Until(() => Player.Screen().Contains("A network error occurred. Please check your connection."));
		Play.Tap("btnYes");
		Play.Until(InGame);
		Assert.False(NewsShown());
		// The news is still due after the error, so a failed fetch is not counted as seen.
		Assert.True(SystemManager.CanShowInformation());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TipsShowPrThenATipOnceADayAndCloseGoesOn()
	{
		var data = Play.BootReturning(save => SystemManager.SetInformation(true), daily: true, language: SystemLanguage.English);
		// Line breaks in each tip become spaces so the rows can be matched against the screen
		// text.
		var tips = Google2u.Tips.Instance.Rows.Select(t => t._Value.Replace('\n', ' ')).ToList();
		Play.Until(() => Player.Find("OnClickClose") != null);
		// The first close removes the first page, and tips can no longer be shown only after that;
		// a second close is needed before the game scene loads.
		Assert.Contains(tips, t => Player.Screen().Contains(t));
		Assert.True(SystemManager.CanShowTips());
		Play.Tap("OnClickClose");
		Play.Until(() => !SystemManager.CanShowTips());
		Assert.Contains(tips, t => Player.Screen().Contains(t));
		Assert.False(InGame());
		Play.Tap("OnClickClose");
		Play.Until(InGame);

		Play.Boot(SystemLanguage.English, data);
		bool shown = false;
		Play.Until(() => (shown |= Player.Find("OnClickClose") != null) || InGame());
		Assert.False(shown);
		Assert.Empty(Engine.Errors);
	}

	/// <summary>A returning player with the saved text ad index closes today's news; the draw shows the text ad.</summary>
	static string OpenTextAd(int index)
	{
		var data = Play.BootReturning(save => PlayerPrefs.SetInt("PrefKey.TextADIndex", index), daily: true);
		Play.Until(NewsShown);
		// Reseeding just before the close makes the draw after the news repeat the same way in
		// every run, so the text ad appears.
		UnityEngine.Random.InitState(1);
		Play.Tap("OnClickClose");
		Play.Until(() => Player.Find("OnClickShowAD") != null);
		return data;
	}

	[Fact]
	public void TextAdShowsTheNextRowOpensItsUrlAndCanBeHiddenForTheDay()
	{
		var data = OpenTextAd(1);
		Assert.Contains("▼Androidユーザー必見！課金しなくても楽しめるゲーム10選！", Player.Screen());
		// With 1 stored, the row shown is followed by a stored index of 0; the index moves on when
		// the ad is displayed, before it is tapped.
		Assert.Equal(0, PlayerPrefs.GetInt("PrefKey.TextADIndex"));
		Play.Tap("OnClickShowAD");
		Assert.Contains("[OpenURL] https://games.example/articles/ad-free-android01", Engine.Reports);
		Play.Tap("OnClickCheckBox");
		Play.Tap("OnClickClose");
		Play.Until(InGame);

		Play.Boot(data: data);
		// The news flag is reset so the news shows again and leads to the same draw; the ticked
		// checkbox must then keep the ad hidden.
		SystemManager.SetInformation(false);
		Play.Until(NewsShown);
		UnityEngine.Random.InitState(1);
		Play.Tap("OnClickClose");
		bool shown = false;
		Play.Until(() => (shown |= Player.Find("OnClickShowAD") != null) || InGame());
		Assert.False(shown);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TextAdIndexBeyondTheTableStartsTheRotationOver()
	{
		OpenTextAd(5);
		Assert.Contains("▼課金しても絶対損しない！めちゃくちゃ面白いゲーム10選", Player.Screen());
		// An index of 5 lies past the table, so the rotation restarts and 1 is stored after the ad
		// is shown.
		Assert.Equal(1, PlayerPrefs.GetInt("PrefKey.TextADIndex"));
		Play.Tap("OnClickClose");
		Play.Until(InGame);
	}
}
