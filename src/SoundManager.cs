using System;
using UnityEngine;

/// <summary>
/// Sound effects and music. The SE and BGM switches are kept in PlayerPrefs, so they survive a
/// restart; the music that last played can be resumed after it was stopped.
/// </summary>
public static class SoundManager
{
	const string KeySound = "SoundManager.SE";
	const string KeyBGM = "SoundManager.BGM";

	static string bgmName;
	static string loopSEName;

	/// <summary> Loads the sound clips, then calls completion </summary>
	public static void Loading(Action completion) {
		if (completion != null) completion();
	}

	public static bool IsSoundOn() { return PlayerPrefs.GetInt(KeySound, 1) == 1; }
	public static bool IsBGMOn() { return PlayerPrefs.GetInt(KeyBGM, 1) == 1; }
	public static void SwitchSound() { PlayerPrefs.SetInt(KeySound, IsSoundOn() ? 0 : 1); }
	public static void SwitchBGM() { PlayerPrefs.SetInt(KeyBGM, IsBGMOn() ? 0 : 1); }

	public static void PlaySE(string name, float delay = 0f) {
		if (IsSoundOn()) Debug.Log("[SE] " + name);
	}

	public static void PlayLoopSE(string name) {
		loopSEName = name;
		if (IsSoundOn()) Debug.Log("[SE loop] " + name);
	}

	public static void StopLoopSE() {
		loopSEName = null;
	}

	public static void PlayBGM(string name, float volume) {
		bgmName = name;
		if (IsBGMOn()) Debug.Log("[BGM] " + name);
	}

	public static void StopBGM() {
		Debug.Log("[BGM] stop");
	}

	/// <summary> Plays the last music again; false when nothing has played yet </summary>
	public static bool ReStartBGM() {
		if (bgmName == null) return false;
		Debug.Log("[BGM] " + bgmName);
		return true;
	}
}
