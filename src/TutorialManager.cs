/*
 * Stores tutorial progress in PlayerPrefs as a Scene name, rebuilt by parsing and advanced by the
 * enum's numeric order. Numeric ranges decide whether the player is in the intro part (0 to 9) or
 * the game part (10 to 32), and the same number finds the matching row in the tutorial table.
 */
using UnityEngine;
using Utilities;
#pragma warning disable 0219 

public class TutorialManager : SingletonMonoBehaviour<TutorialManager>
{
	static string KeyTutorialScene = "Key_TutorialScene";
	public enum Scene {
		Introduction = 0,
		FirstIntro, BoysGreeting, InputName, NameRegistered, OwnerQuestion, RuiAnswer, OwnerCheer, RuiThankYou, FirstIntroFinish, // Intro 10
		GameIntro, TableProduct, Heart, HeartTap, EffectHeart, Phone, MafieEvent, AppealUpIntro, AppealUping, AppealUped, // Game 20
		Chat, Customers, CustomerDetail, Menu, NextCustomer, Shops, ShopUpgrade, ShopUpgraded, Sales, Salesed, // Outro 30
		ProductUpgrade, ProductUpgraded, Outro, Completed,
	}

	public static Scene GetScene() {
		// A missing key reads as Introduction; a stored name that does not parse falls back to
		// FirstIntro.
		string saved = PlayerPrefs.GetString(KeyTutorialScene, Scene.Introduction.ToString());
		try {
			return (Scene)System.Enum.Parse(typeof(Scene), saved);
		}
		catch(System.SystemException e) {
			Debug.Log(e.ToString());
			return Scene.FirstIntro;
		}
	}
	public static void SetScene(Scene scene) {
		PlayerPrefs.SetString(KeyTutorialScene, scene.ToString());
	}
	public static void NextScene() {
		// Advances by numeric value, so enum order is the tutorial order.
		int next = (int)GetScene() + 1;
		SetScene((Scene)next);
	}

	public static Google2u.TutorialsRow GetStartTutorialsRow() {
		int scene = (int)GetScene();
		// Matches the table's scene number against the enum value; Find returns null when no row
		// has it.
		return Google2u.Tutorials.Instance.Rows.Find(t => t._Scene == scene);
	}

	public static bool IsFinished() {
		// Completed (33) is outside both ranges below.
		return GetScene() == Scene.Completed;
	}
	/// <summary>
	/// Google2u  Tutorial データベースの現行スタート　〜　次のスタートラベル前まで
	/// </summary>
	/// <returns><c>true</c>, if intro tutorials was ised, <c>false</c> otherwise.</returns>
	public static bool IsIntroTutorials() {
		// Introduction through FirstIntroFinish, 0 to 9 inclusive.
		return ((int)Scene.Introduction <= (int)GetScene() && !((int)GetScene() > (int)Scene.FirstIntroFinish));
	}
	/// <summary>
	/// Google2u  Tutorial データベースの現行スタート　〜　次のスタートラベル前まで
	/// </summary>
	/// <returns><c>true</c>, if game tutorials was ised, <c>false</c> otherwise.</returns>
	public static bool IsGameTutorials() {
		// GameIntro through Outro, 10 to 32 inclusive.
		return ((int)Scene.GameIntro <= (int)GetScene() && !((int)GetScene() > (int)Scene.Outro));
	}
}
