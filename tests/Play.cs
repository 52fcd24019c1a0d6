using System;
using System.IO;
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
		Scenes.Boot(data);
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
