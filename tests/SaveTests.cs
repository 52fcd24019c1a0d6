using System.IO;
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

		string file = File.ReadAllText(SystemManager.GetSaveDataPath());
		Assert.DoesNotContain("テスト店長", file);
		Assert.DoesNotContain("Money", file);

		SystemManager.LoadingSaveData();
		Assert.Equal(123456789L, SystemManager.SaveData.Money);
		Assert.Equal("テスト店長", SystemManager.SaveData.UserName);
	}
}
