/*
 * Drives the game through its intro and in-game tutorial by simulated taps and typing, then checks
 * the tutorial step, save data and error log after each stage. The helpers build on one another:
 * PlayToNameField boots and reaches the name field, Next taps through message boxes, Step plays
 * one tutorial step, and TapLabel taps a control by its on-screen label. Save data, the tutorial
 * step and the active scene are shared engine state, so each test starts with a boot. Several
 * loops tap as a side effect and still return false, so polling goes on until the real condition
 * holds.
 */
using System;
using System.Linq;
using Start;
using UnityEngine;
using Xunit;
using Scene = TutorialManager.Scene;

/// <summary>The intro and the in-game tutorial, played by the player's own taps.</summary>
public class TutorialTests
{
	/// <summary>
	/// Returns what Play.Boot returns; the restart test passes that string back in to boot again.
	/// </summary>
	static string Boot(string data = null) { return Play.Boot(data: data); }

	/// <summary>A new player from the start through the intro's messages to the name field.</summary>
	static void PlayToNameField()
	{
		Boot();
		Play.Tap("同意");
		Play.Until(() => Engine.ActiveScene == "intro");
		Next(() => Player.Find("OnClickSetName") != null);
	}

	/// <summary>Taps on through the message boxes (a tap skips the typing, the next goes on) until the condition holds.</summary>
	static void Next(Func<bool> until)
	{
		// The tap sits behind `&& false`, so it only runs while the condition is false and never
		// ends the wait by itself.
		Play.Until(() => until() || Player.Tap("OnClickNext") && false, 120);
	}

	/// <summary>Plays one tutorial step: reads the boy's messages (a tap each half second), then does
	/// the player's action until the step is left. The step's first line must have been on screen.</summary>
	static void Step(Scene step, Func<bool> action)
	{
		Assert.Equal(step, TutorialManager.GetScene());
		var line = Google2uStringLocalize.Text(TutorialManager.GetStartTutorialsRow()).Replace("\r", "").Replace('\n', ' ').Trim();
		bool read = false;
		int frame = 0;
		Play.Until(() => {
			// Leaving the step is the only way this loop ends on its own; the player's action runs
			// until the tutorial moves on.
			if (TutorialManager.GetScene() != step) return true;
			read |= Player.Screen().Contains(line);
			if (Player.Find("OnClickNext") != null) {
				// Taps on every tenth polling pass (frames 0, 10, 20 …), not every pass.
				if (frame++ % 10 == 0) Player.Tap("OnClickNext");
			} else if (read) action();
			return false;
		}, 120);
		Assert.True(read, step + " did not show: " + line);
		Assert.True(Engine.Errors.Count == 0, step + ": " + string.Join("\n", Engine.Errors));
	}

	/// <summary>Taps the control whose label on screen holds the text, as the player reads it there.</summary>
	static bool TapLabel(string text)
	{
		var line = Player.Screen().Split('\n').FirstOrDefault(l => l.StartsWith("[") && l.Contains(text));
		// Drops the first and last character of the screen line, so a line "[OK]" taps "OK".
		return line != null && Player.Tap(line.Substring(1, line.Length - 2));
	}

	[Fact]
	public void IntroPlaysToTheGameWithTheTypedName()
	{
		PlayToNameField();
		Assert.Equal(Scene.NameRegistered, TutorialManager.GetScene());
		Player.Type("Taro");
		Play.Tap("OnClickSetName");
		Play.Until(() => Player.Screen().Contains("Taro、よろしくお願いします。"));
		Next(() => Engine.ActiveScene == "game" && !FadeManager.IsFading);
		Assert.Equal(Scene.GameIntro, TutorialManager.GetScene());
		Play.Until(() => Player.Screen().Contains("しずくさんには、時間いっぱいお客様の接客"));

		// Pausing before the reboot keeps the game from changing the save while it is reloaded.
		Engine.Pause(true);
		var played = SystemManager.SaveData;
		Boot(Engine.DataPath);
		// Waits for a new SaveData object, so the name below is the one loaded back from disk and
		// not the one still held in memory.
		Play.Until(() => SystemManager.SaveData != null && SystemManager.SaveData != played);
		Assert.Equal("Taro", SystemManager.SaveData.UserName);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void EmptyNameIsRefusedAndTheSavedNameRefilled()
	{
		PlayToNameField();
		// With an empty name typed, the screen should show this saved name in braces, and the test
		// should stay on the name field with no message box.
		SystemManager.SaveData.UserName = "Owner";
		Player.Type("");
		Play.Tap("OnClickSetName");
		Engine.RunSeconds(2);
		Assert.Contains("{Owner}", Player.Screen());
		Assert.NotNull(Player.Find("OnClickSetName"));
		Assert.Equal(Scene.NameRegistered, TutorialManager.GetScene());
		Assert.Null(Player.Find("OnClickNext"));
	}

	[Fact]
	public void TutorialPlaysFromGameIntroToCompleted()
	{
		PlayToNameField();
		Player.Type("Taro");
		Play.Tap("OnClickSetName");
		Next(() => Engine.ActiveScene == "game" && !FadeManager.IsFading);
		var save = SystemManager.SaveData;

		Step(Scene.GameIntro, () => TapLabel("▲ 商品をタップ！"));
		// Tapping the product is expected to earn money.
		Assert.True(save.Money > 0);
		Step(Scene.TableProduct, () => false);
		Step(Scene.Heart, () => TapLabel("ハートをタップ！"));
		Step(Scene.HeartTap, () => Player.Tap("OnClickHeart"));
		Step(Scene.EffectHeart, () => false);
		Step(Scene.Phone, () => Player.Tap("OnClickPhone"));
		Assert.Equal(1, save.EventTicket);
		Play.Tap("はい");
		Step(Scene.MafieEvent, () => Player.Tap("PointerExitProduct"));
		Assert.Equal(0, save.EventTicket);
		// The ticket is spent on this step, and the money should then be at least 30000.
		Assert.True(save.Money >= 30000);
		var money = save.Money;

		Step(Scene.AppealUpIntro, () => Player.Tap("OnClickItems"));
		Step(Scene.AppealUping, () => Player.Tap("btnPurchase") || TapLabel("ここをタップ"));
		// The appeal upgrade costs 10000; money is read again before each later purchase, so each
		// check covers one price only.
		Assert.Equal(money - 10000, save.Money);
		Play.Tap("はい");
		Step(Scene.AppealUped, () => false);
		Assert.Contains(2, save.CanPurchaseItemIDs);
		Assert.Equal(2, save.AppealLevel);
		// Taps the skip button until a message box with a next button shows.
		Play.Until(() => Player.Find("OnClickNext") != null || Player.Tap("btnSkip") && false);
		Step(Scene.Chat, () => false);
		Step(Scene.Customers, () => TapLabel("ここをタップ"));
		Step(Scene.CustomerDetail, () => false);
		money = save.Money;
		Step(Scene.Menu, () => Player.Tap("btnPurchase") || TapLabel("ここをタップ"));
		Assert.Equal(money - 5000, save.Money);
		Assert.Contains(save.ProductLevels, p => p.ProductID == 3 && p.Level == 1);
		Step(Scene.NextCustomer, () => false);
		Step(Scene.Sales, () => Player.Tap("btnLINE") || Player.Tap("OnClickShare"));
		Assert.Contains(Engine.Reports, r => r.StartsWith("[OpenURL] http://line.me/"));
		Step(Scene.Salesed, () => false);
		money = save.Money;
		Step(Scene.ProductUpgrade, () => Player.Tap("btnPurchase") || TapLabel("ここをタップ"));
		Assert.Equal(money - 1200, save.Money);
		Assert.Contains(save.ProductLevels, p => p.ProductID == 1 && p.Level == 2);
		Step(Scene.ProductUpgraded, () => false);
		Step(Scene.Outro, () => false);

		Assert.Equal(Scene.Completed, TutorialManager.GetScene());
		var game = GameLogic.Instance();
		// Waits for a new GameLogic instance and the end of the fade, closing any dialogs that pop
		// up meanwhile.
		Play.Until(() => GameLogic.Instance() != game && !FadeManager.IsFading || (Player.Tap("btnClose") || Player.Tap("OnClickClose")) && false);
		Play.Until(() => Player.Find("OnClickCustomers") != null || Player.Tap("btnClose") && false);
		// Once the tutorial is done, every main button should be on screen.
		foreach (var button in new[] { "OnClickCustomers", "OnClickMenus", "OnClickHeart", "OnClickItems", "OnClickShops", "OnClickSettings", "OnClickDiaItems", "OnClickChat", "OnClickPhone" })
			Assert.True(Player.Find(button) != null, button + "\n" + Player.Screen());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SceneRangesSplitIntroGameAndFinished()
	{
		Boot();
		Play.Until(() => Player.Find("同意") != null);
		// Joins the three bools' ToString values, so "TrueFalseFalse" means intro range only.
		Func<string> ranges = () => "" + TutorialManager.IsIntroTutorials() + TutorialManager.IsGameTutorials() + TutorialManager.IsFinished();
		TutorialManager.SetScene(Scene.Introduction);
		Assert.Equal("TrueFalseFalse", ranges());
		// FirstIntroFinish is the last intro step: NextScene then moves to GameIntro, the first
		// game step.
		TutorialManager.SetScene(Scene.FirstIntroFinish);
		Assert.Equal("TrueFalseFalse", ranges());
		TutorialManager.NextScene();
		Assert.Equal(Scene.GameIntro, TutorialManager.GetScene());
		Assert.Equal("FalseTrueFalse", ranges());
		// Outro is the last game step, and the step after it counts as finished.
		TutorialManager.SetScene(Scene.Outro);
		Assert.Equal("FalseTrueFalse", ranges());
		TutorialManager.NextScene();
		Assert.Equal("FalseFalseTrue", ranges());
	}

	/// <summary>An unfinished tutorial restarts from fresh data: the intro range at Introduction in "intro",
	/// the game range at GameIntro in "game"; an unreadable saved step counts as FirstIntro.</summary>
	[Theory]
	[InlineData("RuiAnswer", "intro", Scene.Introduction)]
	[InlineData("Chat", "game", Scene.GameIntro)]
	[InlineData("unreadable", "intro", Scene.Introduction)]
	public void SavedStepDecidesWhereTheTutorialRestarts(string saved, string scene, Scene restart)
	{
		var data = Boot();
		Play.Until(() => Player.Find("同意") != null);
		// Money is set to a nonzero value so the reset to 0 after the reboot can be seen.
		SystemManager.SaveData.Money = 777;
		SystemManager.SaveData.UserName = "Taro";
		SystemManager.SetSaveData();
		PlayerPrefs.SetString("Key_TutorialScene", saved);
		// An unreadable saved step already reads back as FirstIntro before any reboot.
		if (saved == "unreadable") Assert.Equal(Scene.FirstIntro, TutorialManager.GetScene());
		Boot(data: data);
		// Taps 同意 until the expected scene is active.
		Play.Until(() => Engine.ActiveScene == scene || Player.Tap("同意") && false);
		Assert.Equal(restart, TutorialManager.GetScene());
		Assert.Equal(0, SystemManager.SaveData.Money);
		Assert.Equal("Taro", SystemManager.SaveData.UserName);
	}
}
