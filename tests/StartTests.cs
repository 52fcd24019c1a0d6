/*
 * A fresh save must pass the agreement dialog and reach the intro; a prepared returning save must
 * reach the game scene showing its money.
 */
using Start;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void NewPlayerGoesThroughLoadingToTheIntro()
	{
		Play.Boot();
		Play.Tap("同意");
		Play.Until(() => Engine.ActiveScene == "intro");
		Assert.Equal(TutorialManager.Scene.Introduction, TutorialManager.GetScene());
	}

	[Fact]
	public void ReturningPlayerReachesTheGameScene()
	{
		Play.BootReturning(save => save.Money = 4321);
		Assert.Equal("game", Engine.ActiveScene);
		Assert.Contains("4,321円", Player.Screen());
	}
}
