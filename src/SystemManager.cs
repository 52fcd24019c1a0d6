/*
 * Central app-wide singleton that survives scene loads and ties together save data, language
 * selection, ads, screenshots, network requests and small once-per-day flags kept in PlayerPrefs.
 * Start loads the encrypted JSON save, or creates a fresh one when loading leaves nothing. It then
 * runs a one-time update action, hands this GameObject to the movie ad components and raises
 * InitHandler. Most other members are static wrappers that reach the single instance, so they need
 * Awake to have run first. SetSaveData folds any surplus appeal points into the level progression
 * before each write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

using Google2u;
using LitJson;
using Utilities;

// System Managar
public class SystemManager : SingletonMonoBehaviour<SystemManager>
{
	/// <summary>
	/// Stays null until LoadingSaveData succeeds; Start replaces a null value with a new SaveData
	/// through RegisterUserData.
	/// </summary>
	private SaveData mSaveData;

	/// <summary>
	/// Reads through the singleton instance, so it throws if no SystemManager exists yet.
	/// </summary>
	public static SaveData SaveData { get { return instance.mSaveData; } }

	#region Languages
	/// <summary>
	/// Each member carries the matching SystemLanguage value, so the two enums can be cast to each
	/// other by number.
	/// </summary>
	public enum SupportLanguages : int {
		Japanase = SystemLanguage.Japanese,
		English = SystemLanguage.English,
		ChineseTraditional = SystemLanguage.ChineseTraditional, 
		ChineseSimplified = SystemLanguage.ChineseSimplified,
	}

	[Header("System Settings")]
	[SerializeField] private SupportLanguages _language;
	/// <summary>
	/// The getter falls back to Japanese when no instance exists; the setter has no such guard.
	/// </summary>
	public static SupportLanguages Language {
		get { return instance == null ? SupportLanguages.Japanase : instance._language; }
		set { instance._language = value; }
	}
	#endregion

	#region Adfurikun
	[Header("AD: Adfurikun")]
	[SerializeField] private AdfurikunUtility _adfurikun;
	[SerializeField] private AdfurikunMovieRewardUtility _adfurikunMovie;
	[SerializeField] private AdfurikunMovieInterstitialUtility _adfurikunMovieInterstitial;

	/// <summary>
	/// Points held back from the save and folded into levels by CheckSurplusAppealPoint when
	/// SetSaveData runs.
	/// </summary>
	public static int SurplusAppealPoint = 0;
	private static string AMoAdSID_Android = "YOUR_AMOAD_SID_ANDROID"; // Android の SID を入力
	private static string AMoAdSID_iOS = "YOUR_AMOAD_SID_IOS"; // iOS の SID を入力
	private static string AMoAdImageName = "amoad_panel"; // 使いたいテクスチャのファイル名
	public static bool IsLevelUP = false; // レベルアップ抑制フラグ

	public static AdfurikunUtility ADF
	{
		get	{ return SingletonMonoBehaviour<SystemManager>.Instance._adfurikun; }
	}
	public static AdfurikunMovieRewardUtility ADFMovie
	{
		get	{ return SingletonMonoBehaviour<SystemManager>.Instance._adfurikunMovie; }
	}
	public static AdfurikunMovieInterstitialUtility ADFMovieInterstitial
	{
		get	{ return SingletonMonoBehaviour<SystemManager>.Instance._adfurikunMovieInterstitial; }
	}

	#endregion

	#region MonoBehaviour

	// Use this for Awake
	protected override void Awake() {
		base.Awake();
		
		// Keeps the manager, and any coroutines started on it, alive across scene loads.
		DontDestroyOnLoad(this);

		Language = SupportLanguages.ChineseSimplified;
		// Every language not listed below, Japanese included, falls through to Japanese.
		switch (Application.systemLanguage) {
		case SystemLanguage.English:
			Language = SupportLanguages.English;
			break;
		case SystemLanguage.ChineseSimplified:
			Language = SupportLanguages.ChineseSimplified;
			break;
		case SystemLanguage.ChineseTraditional:
			Language = SupportLanguages.ChineseTraditional;
			break;
		default:
			Language = SupportLanguages.Japanase;
			break;
		}
	}

	#endregion

	#region Utilitys.WaitForBehaviour
	/// <summary>
	/// Coroutines run on the singleton, so callbacks fire only while that object is active.
	/// </summary>
	public static void CallWaitForOneFrame(Action act) { instance.StartCoroutine(DoCallWaitForOneFrame(act)); }
	public static void CallWaitForSeconds(float seconds, Action act) { instance.StartCoroutine(DoCallWaitForSeconds(seconds, act)); }
	private static IEnumerator DoCallWaitForOneFrame(Action act) {
		// Yielding any value suspends the coroutine until the next frame.
		yield return 0;
		act();
	}
	private static IEnumerator DoCallWaitForSeconds(float seconds, Action act) {
		yield return new WaitForSeconds(seconds);
		act();
	}
	#endregion

	#region Bonus StrandardPack Count
	/// <summary>
	/// SPパック累計購入数の記録
	/// </summary>
	private void AddSPItemCount() {
		int spItemCount = PlayerPrefs.GetInt("PrefKey.SPItemCount", 0);
		// Each call adds four to the running total kept in PlayerPrefs.
		spItemCount += 4;
		PlayerPrefs.SetInt("PrefKey.SPItemCount", spItemCount);
	}
	#endregion
	
	#region UnityEvent

	void OnApplicationPause(bool pauseStatus) {
		if(pauseStatus) {
			Debug.Log("go to Background");
		}
		else {
			Debug.Log("go to Foreground");
		}
	}

	/// <summary>
	/// アプリケーション開始時にコールされます
	/// </summary>
	void Start()
	{
		// Loading must come first: IsRegisteredUser only tests whether loading left SaveData
		// non-null, so a missing or unreadable file counts as a new user.
		LoadingSaveData();
		if (!IsRegisteredUser()) RegisterUserData();

		// 初回アップデート　アクション
		FirstUpdateAction(() => {
		});

		// Registers this GameObject as the source object of the reward movie component;
		// MovieRewardCallback below takes its status.
		ADFMovie.setMovieRewardSrcObject(this.gameObject);

		// Same registration for the interstitial movie component, whose status arrives in
		// MovieInterstitialCallback.
		ADFMovieInterstitial.setMovieInterstitialSrcObject(this.gameObject);

		// The device answers CheckIsPackageInstalled through this event.
		AndroidNativeUtility.OnPackageCheckResult += OnPackageCheckResult;

		// Raised only after save data exists, so subscribers can read SaveData.
		InitHandler();
	}
    void OnDisable() {
        Debug.Log("C#: Disabling and removing AdPopcorn Events");
    }
	public void HandleOnRewardRequestResult(string rewardRequestResult)
	{
		// The result is an '&'-separated list; the log below expects at least eight fields.
		string[] fields = rewardRequestResult.Split('&');

		Debug.Log("IgaworksSample : OnRewardRequestResult : " + fields[0] + ", " + fields[1] + ", " + fields[2] + ", " + fields[3] + ", " + fields[4] + ", " + fields[5] + ", " + fields[6] + ", " + fields[7]);
		// Field 6 is a key=value pair; the text after the first '=' becomes the reward key.
		string[] transactionIDArr = fields[6].Split('=');
		string rewardKey = transactionIDArr[1];

		Debug.Log("IgaworksSample : OnRewardRequestResult : rewardKey : " + rewardKey);
	}

	public void HandleOnRewardCompleteResult(string rewardCompleteResult)
	{
		string[] fields = rewardCompleteResult.Split('&');
		Debug.Log("IgaworksSample : OnRewardCompleteResult " + fields[0] + ", " + fields[1] + ", " + fields[2] + ", " + fields[3]);
	}
	public void HandleDidSaveConversionKey(String conversionInfo)
	{
		// The conversion info is comma-separated; only the first two fields are logged.
		string[] fields = conversionInfo.Split(',');
		UnityEngine.Debug.Log("IgaworksSample : HandleDidSaveConversionKey " + fields[0] + ", " + fields[1]);
	}

	public void HandleDidReceiveDeeplink(String deepLink)
	{
		UnityEngine.Debug.Log("IgaworksSample : HandleDidReceiveDeeplink " + deepLink);
	}
	private void OnPackageCheckResult(AN_PackageCheckResult result)
	{ 
		if(result.IsSucceeded) {
			// Only successful checks for the package queried by CheckInstallCabaJyou1 trigger the
			// event.
			switch (result.packageName) {
			case "com.norrevo.hostesses":
				CabaJyou1Installed();
				break;
			default:
				break;
			}
		}
	}

	public delegate void InitializeDelegate();
	/// <summary>
	/// Starts as an empty delegate so Start can raise it with no null check.
	/// </summary>
	public static event InitializeDelegate InitHandler = delegate {};

	/// <summary>
	/// Static guard that keeps more than one quit dialog from opening at a time.
	/// </summary>
	static bool isShown = false;
	public static Action CabaJyou1InstalledEvent;
	private void CabaJyou1Installed() {
		// イベント条件達成
		if(SpecialEventCheck(SpecialEvent.CabaJyou_Rui) != SpecialEvent.Noting) {
			if(CabaJyou1InstalledEvent != null) CabaJyou1InstalledEvent();
		}
	}

	/// <summary> Open twitter page </summary>
	public static void CheckTwitterInstalled() {
		Application.OpenURL("https://twitter.com/example_app");
	}
	public static void CheckInstallCabaJyou1() {
		AndroidNativeUtility.Instance.CheckIsPackageInstalled("com.norrevo.hostesses");
	}
	public static void ShowQuitMessage() {
		// Both buttons clear the guard, so the dialog can open again after either choice.
		if(!isShown) {
			isShown = true;
			string message = Google2uTextLocalize.Translate(Google2u.Languages.rowIds.AppQuitMessage);
			var ui = DefaultDialog.Instantiate(DialogStyle.YesNo, message);
			// yes button
			ui.SetButtonYes(string.Empty, delegate {
				isShown = false;
				Application.Quit();
			});
			// no button
			ui.SetButtonNo(string.Empty, delegate {
				isShown = false;
			});
			ui.Show();
		}
	}
	private void Update() {
		// Handles the Android back key: during the tutorial it always asks to quit; afterwards it
		// first closes any open menus.
		if(Application.platform == RuntimePlatform.Android) {
			if(Input.GetKeyUp(KeyCode.Escape)) {
				if(TutorialManager.IsFinished()) {
					if(!DefaultUI.IsOpenMenus) {
						ShowQuitMessage();
					}
					else {
						DefaultUI.CloseMenus();
					}
				}
				else {
					ShowQuitMessage();
				}
			}
		}
	}
	#endregion

	#region Apps

	#region First Time Ditem Purchase
	/// <summary>
	/// 初めてのダイヤアイテム購入かどうか
	/// </summary>
	public static bool IsFirstDiaItemPurcharse {
		get {
			// Missing key reads as 0, so a fresh install reports false.
			return PlayerPrefs.GetInt("PrefKey.OnlyDiaItem", 0) == 1;
		}
		set {
			// Only true is ever written; assigning false leaves the stored flag as it is.
			if(value) PlayerPrefs.SetInt("PrefKey.OnlyDiaItem", 1);
		}
	}
	#endregion
	#region FirstUpdateAction
	/// <summary>
	/// バージョンアップを確認する
	/// </summary>
	/// <param name="version"></param>
	/// <returns><c>true</c>, アップデート済みの場合, <c>false</c> otherwise.</returns>
	public static bool IsUpdatedWithVersion(string version) {
		// For "1.1.0" the key is "PrefKey1.1.0", the same key FirstUpdateAction writes.
		string key = "PrefKey" + version;
		return PlayerPrefs.GetInt(key, 0) == 1;
	}

	/// <summary>
	/// Firsts the version update.
	/// </summary>
	/// <param name="method">Method.</param>
	public static void FirstUpdateAction(Action method) {
		// Runs method once per install and then marks it done. Because RegisterUserData clears all
		// PlayerPrefs before Start gets here, new users run it too.
		string key = "PrefKey1.1.0";
		if(!IsUpdatedWithVersion("1.1.0")) {
			if(method != null) method();
			PlayerPrefs.SetInt(key, 1);
		}
	}
	#endregion

	#region TakeCapture
	/// <summary> Gets the screenshot path </summary>
	/// <returns>The screenshot path.</returns>
	static public string GetScreenShotPath(string name) {
		string path = string.Empty;
		// On iOS and Android, Unity writes relative screenshot paths under persistentDataPath, so
		// these paths match where TakeCapture saves.
		switch (Application.platform) {
		case RuntimePlatform.IPhonePlayer:
			path = Application.persistentDataPath + "/datas/" + name;
			break;
		case RuntimePlatform.Android:
			path = Application.persistentDataPath + "/datas/" + name;
			break;
		default:
			path = Application.dataPath + "/datas/" + name;
			break;
		}
		return path;
	}
	/// <summary> Take screenshot </summary>
	static public void TakeCapture(string name, Rect captureRect = default(Rect), Action before = null, Action after = null) {
		if(before != null) before();
		// The one-frame wait lets changes made by before() render before the capture.
		CallWaitForOneFrame(() => {
			ScreenCapture.CaptureScreenshot("datas/" + name);
			// after runs one frame later, once the capture call has been issued.
			CallWaitForOneFrame(() => { if(after != null) after(); });
		});
	}
	/// <summary> Take screenshot </summary>
	static public void TakeCapture(string name, Action<Texture2D> after) {
		// Captures on the next frame, then loads the file back as a texture one frame after that.
		CallWaitForOneFrame(() => {
			ScreenCapture.CaptureScreenshot("datas/" + name);

			CallWaitForOneFrame(() => {
				Instance.StartCoroutine(Instance.LoadingCapture(name, after));
			});

		});
	}
	private IEnumerator LoadingCapture(string name, Action<Texture2D> Completion) {
		WWW www = new WWW("file://" + SystemManager.GetScreenShotPath(name));
		Debug.Log(www.url);
		while(!www.isDone) yield return null;
		Completion(www.texture);
	}
	#endregion

	#region Share
	static public void TakeShare(string imageName = "", Action completion = null) {
		// imageName is appended directly to persistentDataPath with no separator added.
		string url = Application.persistentDataPath + imageName;
		SocialConnector.Share(Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.AppNameLong), "http://www.publisher.example/library/9275/", url, completion);
	}
	#endregion

	#region Path
	/// <summary>
	/// ベースパスを取得する
	/// </summary>
	/// <returns>ベースパス</returns>
	private static string GetBasePath()
	{
		return Application.persistentDataPath;
	}

	/// <summary>
	/// セーブデータのパスを取得する
	/// </summary>
	/// <returns></returns>
	public static string GetSaveDataPath()
	{
		// CreateDirectory does nothing when the folder exists, so every call makes sure the save
		// folder is there before the path is used.
		Directory.CreateDirectory(GetBasePath() + "/datas");
		
		return GetBasePath() + "/datas/savedata.bin";
	}

	#endregion

	#region Information
	/// <summary>
	/// お知らせ確認日を記録する
	/// </summary>
	/// <param name="isLock"></param>
	public static void SetInformation(bool isLock) {
		if(isLock) {
			// Stores today's short date string; CanShowInformation compares against it, so the
			// notice is blocked until the date changes.
			PlayerPrefs.SetString("PrefKey.Informations", DateTime.Now.ToShortDateString());
		}
		else {
			PlayerPrefs.DeleteKey("PrefKey.Informations");
		}
	}
	/// <summary>
	/// お知らせの確認ロック
	/// </summary>
	/// <returns><c>true</c>, if check was informationsed, <c>false</c> otherwise.</returns>
	public static bool CanShowInformation() {
		Debug.Log(PlayerPrefs.GetString("PrefKey.Informations") + " : " + DateTime.Now.ToShortDateString());
		// A deleted key reads as an empty string, which never equals today, so the notice shows.
		return PlayerPrefs.GetString("PrefKey.Informations") != DateTime.Now.ToShortDateString();
	}
	#endregion

	#region Tips
	/// <summary>
	/// Tipsを見た日付の記録（毎日1回のみ）
	/// </summary>
	/// <param name="isLock"></param>
	public static void SetTipsCheck(bool isLock) {
		if(isLock) {
			// Same once-per-day scheme as the information notice, on its own key.
			PlayerPrefs.SetString("PrefKey.Tips", DateTime.Now.ToShortDateString());
		}
		else {
			PlayerPrefs.DeleteKey("PrefKey.Tips");
		}
	}
	/// <summary>
	/// Tipsを見た日付をチェック
	/// </summary>
	/// <returns></returns>
	public static bool CanShowTips() {
		Debug.Log(PlayerPrefs.GetString("PrefKey.Tips") + " : " + DateTime.Now.ToShortDateString());
		// True when the stored date is missing or differs from today.
		return PlayerPrefs.GetString("PrefKey.Tips") != DateTime.Now.ToShortDateString();
	}
	#endregion
	#region TextAD
	public static void SetTextADCheck(bool isLock) {
		if(isLock) {
			// Once-per-day lock for the text ad, same scheme as tips.
			PlayerPrefs.SetString("PrefKey.TextAD", DateTime.Now.ToShortDateString());
		}
		else {
			PlayerPrefs.DeleteKey("PrefKey.TextAD");
		}
	}
	public static bool CanShowTextAD() {
		Debug.Log(PlayerPrefs.GetString("PrefKey.TextAD") + " : " + DateTime.Now.ToShortDateString());
		// The comparison uses the device's current short date format on both sides.
		return PlayerPrefs.GetString("PrefKey.TextAD") != DateTime.Now.ToShortDateString();
	}
	#endregion

	#region SaveDataPath
	/// <summary>
	/// セーブデータを読み込む処理
	/// </summary>
	public static void LoadingSaveData()
	{
		SaveData saveData = null;

		try {
			FileInfo file = new FileInfo(GetSaveDataPath()); 
			if (file.Exists) {
				StreamReader reader = new StreamReader(file.OpenRead());
				
				string encrypted = string.Empty;
				// Peek returns -1 at end of stream; each line gets a "\n" back before the whole
				// text goes to Decrypt.
				while (0 <= reader.Peek())
				{
					encrypted += reader.ReadLine () + "\n";
				}
				reader.Close();
				
				// The file holds AES-encrypted JSON, the reverse of what SetSaveData writes.
				string jsonPlayerDatas = Utilities.SQ.Encryption.AES.Decrypt(encrypted);
				saveData = JsonMapper.ToObject<SaveData>(jsonPlayerDatas);
				// A save with no login data gets an empty LoginData so later code can read it.
				if(saveData.LoginData == null) saveData.LoginData = new LoginData();
				saveData.ResumeTableItems();
			}
		}
		catch(Exception e) {
			// An unreadable save is kept beside the new one that Start then writes, so it is not lost.
			Debug.LogError(e);
			// Any failure in reading, decrypting or parsing leaves saveData null, so Start
			// registers a new user and overwrites the file.
			File.Copy(GetSaveDataPath(), GetSaveDataPath() + ".bak", true);
		}
			
		// Null here means no usable save; IsRegisteredUser depends on this.
		Instance.mSaveData = saveData;
	}

	/// <summary>
	/// セーブデータを処理する処理
	/// </summary>
	public static bool SetSaveData()
	{
		bool success = false;
		try {
			// Surplus appeal points are folded in before serializing, so they are part of what
			// gets written.
			CheckSurplusAppealPoint();
			string jsonPlayerDatas = JsonMapper.ToJson(SaveData);
			string encPlayerDatas = Utilities.SQ.Encryption.AES.Encrypt(jsonPlayerDatas);
			File.WriteAllText(GetSaveDataPath(), encPlayerDatas);
			success = true;
		}
		catch(Exception) {
		}
		// Any exception is swallowed and shows up only as a false return.
		return success;
	}

	/// <summary>
	/// ローカルにユーザーデータが登録されているか
	/// </summary>
	/// <returns></returns>
	public static bool IsRegisteredUser()
	{
		// True only when LoadingSaveData or RegisterUserData has set the save.
		return SaveData != null;
	}
	/// <summary>
	/// ユーザーデータの登録
	/// </summary>
	public static void RegisterUserData()
	{
		// Clears every PlayerPrefs key, including the tutorial, daily and update flags, before the
		// fresh start.
		PlayerPrefs.DeleteAll();
		// New users start the tutorial at FirstIntro, not at Introduction.
		TutorialManager.SetScene(TutorialManager.Scene.FirstIntro); // 初回のみ導入シーンから
		Instance.mSaveData = new SaveData();
		// Writes the new empty save right away, so the next launch finds it.
		SetSaveData();
	}
	#endregion

	#region Item
	/// <summary> Get percent </summary>
	/// <returns></returns>
	public static int GetPer(int numerator/*分子*/, int denominator/*分母*/) {
		// Returns 0 when numerator is 0 or less. Example: 3 of 4 gives 75; 5 of 4 gives 125,
		// capped at 100.
		int per = 0;
		// 未進捗の分母0回避
		if(numerator > 0) {
			// 分母が分子を超えている数値の場合は、100%を返す
			per = (int)(((float)numerator / denominator) * 100f);
			if(per > 100) per = 100;
		}
		return per;
	}

	private static void CheckSurplusAppealPoint() {
		// Surplus points go toward the next level one level at a time, and the rest is added as
		// plain points.
		if(SurplusAppealPoint > 0) {
			LevelsRow currentLevelsRow = SaveData.CurrentLevel();
			// A missing next row means the top level, where the whole surplus is added directly.
			LevelsRow nextLevelRow = Levels.Instance.Rows.Find(lv => lv._LevelID == currentLevelsRow._LevelID + 1);
			if(nextLevelRow != null) {
				int nowPoint = SaveData.AppealPoint - currentLevelsRow._AppealPoint;
                int upPoint = nextLevelRow._AppealPoint - currentLevelsRow._AppealPoint;
				// Example: levels at 100 and 250 AP, AppealPoint 180, surplus 100. nowPoint is 80
				// and upPoint 150; 150 ≤ 180, so 70 is added and 30 remains.
				if(upPoint <= nowPoint + SurplusAppealPoint) {
                    int needPoint = upPoint - nowPoint;
					//余剰分 -= (UPポイント - 今持ってるポイント);
					SaveData.AddAppealPoint(needPoint);
					SaveData.UnlockCurrentLevelIllust();
					SaveData.LineData.SetItem("Level", SaveData.CurrentLevel()._LevelID);
                    SurplusAppealPoint -= needPoint;
    				// Repeats with the reduced surplus from whatever level CurrentLevel now
    				// reports.
    				CheckSurplusAppealPoint();
				}
				else {
					// Not enough for the next level, so all of the surplus is added and cleared.
					SaveData.AddAppealPoint(SurplusAppealPoint);
					SurplusAppealPoint = 0;
				}
			}
			else {
				SaveData.AddAppealPoint(SurplusAppealPoint);
				SurplusAppealPoint = 0;
			}
		}
	}

	/// <summary>
	/// 現在のアプリで使用できる購入リストから探す
	/// </summary>
	/// <param name="Identifier"></param>
	/// <returns></returns>
	public static DiasRow GetPurchaseItem(string Identifier) {
		// Find returns null when no row's identifier matches.
		return Dias.Instance.Rows.Find(dia => dia._Identifier.Equals(Identifier));
	}

	/// <summary>
	/// プリメイドアプリで使用するかどうか
	/// </summary>
	/// <param name="Identifier"></param>
	/// <param name="reverse">Reverse.</param>
	/// <returns></returns>
	public static string GetIdentifier(string Identifier, bool reverse = false) {
		if(!reverse) {
			// Swaps one spelling of the identifier prefix for the other; reverse=true undoes it.
			Identifier = Identifier.Replace("jp.calnoTor", "jp.calnotor");
		}
		else {
			Identifier = Identifier.Replace("jp.calnotor", "jp.calnoTor");
		}
		return Identifier;
	}
	/// <summary> Special Event Type </summary>
	public enum SpecialEvent {
		Noting,
		/// <summary>
		/// Starting at 16, the values run to 22 for Complete and double as illustration IDs in
		/// SaveData.UnlockIllusts.
		/// </summary>
		Birthday = 16,
		Driving,
		Illumination,
		Kimono,
		CabaJyou_Rui,
		TargetAmount_100000000,
		TargetAmount_300000000,
		Complete,
	}
	/// <summary> Check the condition of special event and return type </summary>
	/// <param name="checkSpecialEvent">Type.</param>
	public static SpecialEvent SpecialEventCheck(SpecialEvent checkSpecialEvent) {
		// An event whose illustration is already unlocked always reports Noting.
		UnlockIllust special = SaveData.UnlockIllusts.Find(obj => obj.IllustID == (int)checkSpecialEvent);
		if(special != null) return SpecialEvent.Noting;

		switch (checkSpecialEvent) {
		case SpecialEvent.Birthday:
			// Needs the last appeal level, the last shop, every product owned, and every customer
			// except ID 9 switched on.
			if( 
				SaveData.AppealLevel == Levels.Instance.Rows.Last()._LevelID
				&& SaveData.ShopID == Shops.Instance.Rows.Last()._ShopID
				&& SaveData.ProductLevels.Count == Products.Instance.Rows.Count
			) {
				CustomersRow offCustomer = Customers.Instance.Rows.Find(customer => customer._CustomerID != 9 && !ExtendObject.IsCustomerOn(customer));
				if(offCustomer == null) return checkSpecialEvent;
			}
			return SpecialEvent.Noting;
		case SpecialEvent.TargetAmount_100000000:
			// Both money targets also need appeal level 10 or more.
			if( 100000000 <= SaveData.Money && SaveData.AppealLevel >= 10 ) // 必要AP地点
				return checkSpecialEvent;
			else return SpecialEvent.Noting;
		case SpecialEvent.TargetAmount_300000000:
			if( 300000000 <= SaveData.Money && SaveData.AppealLevel >= 10 ) // 必要AP地点
				return checkSpecialEvent;
			else return SpecialEvent.Noting;
		case SpecialEvent.Complete:
			// Example: 20 illustrations without the "SP_" prefix give a target of 19 unlocked
			// illustrations with ID 22 or less.
			int MaxIllustNumber = Illusts.Instance.Rows.FindAll(row => !row._Name.StartsWith("SP_")).Count - 1;
			int UnlockIllustNumber = SaveData.UnlockIllusts.FindAll(row => row.IllustID <= 22).Count;
			if(UnlockIllustNumber >= MaxIllustNumber) return checkSpecialEvent;
			return SpecialEvent.Noting;
		default:
			// Driving, Illumination, Kimono and CabaJyou_Rui have no extra condition; they are
			// returned whenever not yet unlocked.
			return checkSpecialEvent;
		}
	}

	public static void ShowNetWorkErrorDialog(string title = "", Action Retry = null, Action Cancel = null) {
		// With no Cancel the dialog is OK-style; its single button still carries the Retry label.
		var ui = DefaultDialog.Instantiate(Cancel == null ? DialogStyle.OK : DialogStyle.YesNo, title == string.Empty ? Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.NetworkErrorMessage) : title);
		// yes button
		ui.SetButtonYes(Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Retry), delegate {
			if(Retry != null) Retry();
		});
		//if no button is active
		if(Cancel != null) ui.SetButtonNo(Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.Cancel), delegate {
			Cancel();
		});
		ui.Show();
	}
	public static void ShowNetWorkErrorDialog(string title = "", Action OK = null) {
		// OK-only variant; the button label is left empty.
		var ui = DefaultDialog.Instantiate(DialogStyle.OK, title == string.Empty ? Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.NetworkErrorMessage) : title);
		// yes button
		ui.SetButtonYes(string.Empty, delegate {
			if(OK != null) OK();
		});
		ui.Show();
	}

	public static void NetworkConnection(string url, Action<WWW> Done, Action ConnectError = null, Action<WWW> Fail = null, Action Disposed = null) {
		// When offline, a ConnectError callback takes over; without one, a dialog whose Retry
		// repeats the same call with the same arguments.
		if(Application.internetReachability == NetworkReachability.NotReachable) {
			if(ConnectError != null) {
				ConnectError();
			}
			else {
				ShowNetWorkErrorDialog(string.Empty, () => { NetworkConnection(url, Done, ConnectError, Fail, Disposed); }, null);
			}
		}
		else {
			Utilities.DebugEx.EditorCode(() => {
				Debug.Log("Network Connection: [" + url + "]");
			});

			var request = new WWWKit.WWWClient(SystemManager.instance, url);
			// optional setup 
			request.Timeout = 120;
			request.OnDone = delegate(WWW www) {
				if(Done != null) Done(www);
			};
			request.OnFail = delegate(WWW www) {
				if(Fail != null) {
					Fail(www);
				}
				else {
					ShowNetWorkErrorDialog(string.Empty, () => { NetworkConnection(url, Done, ConnectError, Fail, Disposed); }, null);
				}
			};
			request.OnDisposed = delegate {
				if(Disposed != null) {
					Disposed();
				}
				else {
					ShowNetWorkErrorDialog(string.Empty, () => { NetworkConnection(url, Done, ConnectError, Fail, Disposed); }, null);
				}
			};
			// do request
			request.Request();
		}
	}
    public static void SendMail()
        {
            // Builds a mail body of device, OS, version and language, percent-encodes subject and
            // body, and opens it as a mailto link.
            string lineFeedCode = "\n";
            // タイトルの文字列が英語で「---------」だと、Stringの開始地点で「------」でブラウザが分断される
            // 分断を防ぐために先頭に少し足しておきます
            string information = "---------" + Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.ContactUsUnderMessage) + "---------" + lineFeedCode;
            string title = Google2uStringLocalize.GetLocalize(Google2u.Languages.rowIds.AppNameLong);
            string message = lineFeedCode + lineFeedCode + information + lineFeedCode;
            message += "Device   : " + SystemInfo.deviceModel + lineFeedCode;
            message += "OS       : " + SystemInfo.operatingSystem + lineFeedCode;
            // Same version string that FirstUpdateAction uses as its update key.
            message += "Ver      : 1.1.0" + lineFeedCode;
            message += "Language : " + Application.systemLanguage.ToString() + lineFeedCode;
            message = Uri.EscapeDataString(message);
            title = Uri.EscapeDataString(title);
            Application.OpenURL("mailto:support@publisher.example?subject=" + title + "&body=" + message);
        }
    #endregion

    #region ChartBoost
	/// <summary>
	/// ChartMeta : Interstitial AD
	/// </summary>
	/// <param name="locationName"></param>
	public static void ChartBoost_ShowInterstitialAD(string locationName = null)
	{
	}
	/// <summary>
	/// ChartMeta : RewardedVideo AD
	/// </summary>
	/// <param name="locationName"></param>
	public static void ChartBoost_ShowRewardedVideoAD(string locationName = null)
	{
	}
	public static void ChartBoost_ShowMoreApps(string locationName = "Settings") {
	}

	public static void ChartBoost_InPlay(string locationName = null) {
	}
	#endregion

	#region Adfurikun

	/// <summary> Adfurikun. </summary>
	public static void AdfurikunShowInterstitialAd() {
		// Shows the interstitial with this manager's GameObject and index 0.
		ADF.showIntersAd(instance.gameObject, 0);
	}

	/// <summary>
	/// Starts at 4, so the first check succeeds; after that, every fifth check returns true.
	/// </summary>
	private static int InterstitialAdCounter = 4;
	public static bool CanInterstitialAdStart {
		get {
			// Each read of the property counts as an attempt.
			InterstitialAdCounter++;
			if(InterstitialAdCounter >= 5) {
				InterstitialAdCounter = 0;
				return true;
			}
			return false;
		}
	}

	#region Adfurikun Movie
	public delegate void ADFMovieInterstitialDelegate(AdfurikunMovieInterstitialUtility.ADF_MovieStatus status);
	/// <summary>
	/// Motion Movie
	/// </summary>
	/// <param name="complete"></param>
	public static void AdfurikunMovieInterstitialAdStart(ADFMovieInterstitialDelegate complete) {
		Debug.Log("publisher interstitial ad callback");
		// The completion is stored only when playback starts; otherwise it runs at once with
		// FailedPlaying.
		if (ADFMovieInterstitial.isPreparedMovieInterstitial ()) {
			ADFMovieInterstitial.playMovieInterstitial ();
			ADFMovieInterstitialCompletion = complete;
		} else {
			complete (AdfurikunMovieInterstitialUtility.ADF_MovieStatus.FailedPlaying);
		}
	}
	public static ADFMovieInterstitialDelegate ADFMovieInterstitialCompletion;
	private void MovieInterstitialCallback(ArrayList vars) {
		// The status arrives as the first element of vars; the stored completion is not cleared
		// after it runs.
		AdfurikunMovieInterstitialUtility.ADF_MovieStatus result = (AdfurikunMovieInterstitialUtility.ADF_MovieStatus) vars[0];
		Debug.Log (result.ToString () + "  " + ADFMovieInterstitialCompletion);
		if (ADFMovieInterstitialCompletion != null)
			ADFMovieInterstitialCompletion (result);
	}
	public delegate void ADFMovieDelegate(AdfurikunMovieRewardUtility.ADF_MovieStatus status);
	public static void AdfurikunMovieAdStart(ADFMovieDelegate completion) {
		// Same pattern as the interstitial: completion is kept for MovieRewardCallback, or called
		// right away with NotPrepared.
		if(ADFMovie.isPreparedMovieReward()) {
			ADFMovie.playMovieReward();
			ADFMovieCompletion = completion;
		}
		else {
			completion(AdfurikunMovieRewardUtility.ADF_MovieStatus.NotPrepared);
		}
	}
	public static ADFMovieDelegate ADFMovieCompletion;
	private void MovieRewardCallback(ArrayList vars) {
		AdfurikunMovieRewardUtility.ADF_MovieStatus result = (AdfurikunMovieRewardUtility.ADF_MovieStatus)vars[0];
		// Forwards every reward status to the last stored completion.
		if(ADFMovieCompletion != null) ADFMovieCompletion(result);
	}
	#endregion

	#endregion

	#endregion
}
