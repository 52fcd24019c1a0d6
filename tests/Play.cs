using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Start;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game from the start, as a player on a phone meets it.</summary>
static class Play
{
	public static string Boot(SystemLanguage language = SystemLanguage.Japanese, string data = null)
	{
		data = data ?? Path.Combine(Path.GetTempPath(), "club-tests", Guid.NewGuid().ToString("N"));
		Engine.Language = language;
		Engine.Platform = RuntimePlatform.Android;
		Engine.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Engine.ServerRoot = Path.Combine(AppContext.BaseDirectory, "server");
		UnityEngine.Random.InitState(1);
		NewProcess();
		Scenes.Boot(data);
		return data;
	}

	/// <summary>Each boot is a new launch of the app: the game's statics are as a new process has them.</summary>
	static void NewProcess()
	{
		DefaultUI.IsOpenMenus = false;
		SystemManager.IsLevelUP = false;
		SystemManager.SurplusAppealPoint = 0;
		Static(typeof(DefaultUI), "spotLightObjects", new List<GameObject>());
		Static(typeof(SystemManager), "InitHandler", (SystemManager.InitializeDelegate)delegate { });
		Static(typeof(SystemManager), "isShown", false);
		Static(typeof(SystemManager), "InterstitialAdCounter", 4);
		Static(typeof(AndroidNativeUtility), "OnPackageCheckResult", null);
		AndroidNativeUtility.InstalledPackages.Clear();
	}

	static void Static(Type type, string field, object value)
	{
		type.GetField(field, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, value);
	}

	/// <summary>A returning player whose tutorial is finished, at the table of the "game" scene.
	/// With today's news, tips, text ad and login bonus already seen unless daily is true.</summary>
	public static string BootReturning(Action<SaveData> prepare = null, bool daily = false, SystemLanguage language = SystemLanguage.Japanese)
	{
		var data = Boot(language);
		Until(() => SystemManager.SaveData != null && Player.Find("btnNo") != null);
		TutorialManager.SetScene(TutorialManager.Scene.Completed);
		if (!daily) {
			SystemManager.SetInformation(true);
			SystemManager.SetTipsCheck(true);
			SystemManager.SetTextADCheck(true);
			SystemManager.SaveData.LoginData.LastLoginDateTime = DateTime.Now;
		}
		if (prepare != null) prepare(SystemManager.SaveData);
		SystemManager.SetSaveData();
		Boot(language, data);
		if (!daily) Until(() => Engine.ActiveScene == "game" && GameLogic.Instance() != null && !GameLogic.Instance().IsCharacterChangeWait && !FadeManager.IsFading);
		if (!daily) Engine.RunSeconds(2);
		return data;
	}

	public static void Until(Func<bool> condition, float seconds = 60f)
	{
		Assert.True(Engine.RunUntil(condition, seconds), "timed out; screen:\n" + Player.Screen());
	}

	public static void Tap(string what)
	{
		Until(() => Player.Find(what) != null, 20f);
		Assert.True(Player.Tap(what), "could not tap " + what);
	}
}
