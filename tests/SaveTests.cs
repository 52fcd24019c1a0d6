/*
 * Checks that save data survives a write and reload through SystemManager, and that surplus appeal
 * points are turned into levels when the data is saved.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveTests
{
	[Fact]
	public void SaveDataComesBackThroughTheEncryptedFile()
	{
		Play.Boot();
		Play.Until(() => SystemManager.SaveData != null);
		SystemManager.SaveData.Money = 123456789L;
		SystemManager.SaveData.UserName = "テスト店長";
		Assert.True(SystemManager.SetSaveData());

		// The raw file must contain neither the user name nor the field name "Money", so the save
		// is not stored as plain serialized text.
		string file = File.ReadAllText(SystemManager.GetSaveDataPath());
		Assert.DoesNotContain("テスト店長", file);
		Assert.DoesNotContain("Money", file);

		SystemManager.LoadingSaveData();
		Assert.Equal(123456789L, SystemManager.SaveData.Money);
		Assert.Equal("テスト店長", SystemManager.SaveData.UserName);
	}

	[Fact]
	public void SurplusAppealPointsAreSpentLevelByLevelBeforeSaving()
	{
		Play.Boot();
		Play.Until(() => SystemManager.SaveData != null);
		SystemManager.SurplusAppealPoint = 600;
		Assert.True(SystemManager.SetSaveData());

		SystemManager.LoadingSaveData();
		var save = SystemManager.SaveData;
		Assert.Equal(0, SystemManager.SurplusAppealPoint);
		Assert.Equal(600, save.AppealPoint);
		// From a new save, 600 surplus points end at level 3 after passing levels 2 and 3; each of
		// those levels leaves a "Level" line item and a new illust with the same number.
		Assert.Equal(3, save.AppealLevel);
		Assert.Equal(new[] { 2, 3 }, save.LineData.Items.Where(i => i.EventType == "Level").Select(i => i.EventValue));
		Assert.All(new[] { 2, 3 }, id => Assert.Equal(Utilities.IllustState.New, save.UnlockIllusts.Find(u => u.IllustID == id).Status));
		Assert.Empty(Engine.Errors);
	}
}
