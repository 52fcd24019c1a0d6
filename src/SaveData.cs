/*
 *  SaveData.cs
 *    シリアライズ対象のデータコンテナクラス
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using Utilities;

/// <summary>
/// セーブ用クラス
/// </summary>
public class SaveData
{
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SaveData()
    {
        // SystemData is created only here, so Initialize resets progress but keeps the device ID
        // and secret key.
        SystemData = new SystemData();
        // Initialize can clear the four lists because their field initializers have already
        // created them by the time the constructor body runs.
        this.Initialize();
    }

    /// <summary>
    /// クラスを初期化する
    /// </summary>
    public void Initialize()
    {
        // New TableData, LineData and LoginData objects drop the table items, line badges and
        // login streak; the new LoginData has LastLoginDateTime at MinValue, which
        // ResumeTableItems treats as no earlier session to resume.
        TableData = new TableData();
        LineData = new LineData();
        LoginData = new LoginData();

        Money = 0;
        ShopID = 1;
        EventTicket = 0;
        AppealPoint = 0;
        AppealLevel = 1;
        NextReviewAppealLevel = 4;
        LastShareTime = System.DateTime.MinValue;
        // Backdating by one day makes both movie cooldowns already expired once the tutorial ends,
        // because 24 hours exceeds every interval (8, 4 or 2 hours) that CanMovieEvent and
        // CanMovieVibration check.
        LastMovieEventTime = System.DateTime.Now.AddDays(-1);
        LastMovieVibeTime = LastMovieEventTime;
        LastMovieIntersTime = System.DateTime.MinValue;
        // Starting this at now makes the first customer special event wait a full interval of 12,
        // 8 or 6 hours, depending on the shop.
        LastCustomerEventTime = System.DateTime.Now;

        UnlockIllusts.Clear();
        // Illust 1 starts unlocked as New, matching the starting AppealLevel of 1 that
        // CurrentLevelIllust uses as the illust ID.
        UnlockIllusts.Add(new UnlockIllust() { IllustID = 1, Status = IllustState.New });
        UnlockCustomers.Clear();
        ProductLevels.Clear();
        // Having an entry in ProductLevels is what EnableProductIDs and EnableProducts test, so
        // products 1, 2 and 16 are the starting lineup; the Level value is not read in this file.
        ProductLevels.Add(new ProductLevel() { ProductID = 1, Level = 1 });
        ProductLevels.Add(new ProductLevel() { ProductID = 2, Level = 1 });
        ProductLevels.Add(new ProductLevel() { ProductID = 16, Level = 1 });

        CanPurchaseItemIDs.Clear();
        CanPurchaseItemIDs.Add(1);
        // In development builds Dia and Money are overwritten right after the reset; other builds
        // keep the zero values set above.
        if (Debug.isDebugBuild)
        {
            this.Dia = 999;
            this.Money = 9999999999;
        }
    }

    /// <summary>
    /// その日のシェアボーナスが受け取れるかどうか
    /// </summary>  
    public bool IsShareBonus()
    {
        // MinValue means never shared. The date is compared against today's.
        if (LastShareTime == System.DateTime.MinValue)
            return true;
        // Comparing short date strings drops the time of day, so the bonus returns at the local
        // date change however few hours have passed; sharing at 23:50 allows another share at
        // 00:00.
        return LastShareTime.ToShortDateString() != DateTime.Now.ToShortDateString();
    }

    /// <summary>
    /// シェアボーナスを受け取る処理
    /// </summary>
    public void TakeShareBonus()
    {
        // IsShareBonus is not checked here, so callers must check it first; once the time is
        // stored, IsShareBonus stays false until the date changes.
        this.LastShareTime = System.DateTime.Now;
        this.EventTicket++;
    }

    /// <summary>
    /// 今ムービーエベントが出来るか
    /// </summary>
    public bool CanMovieEvent()
    {
        // Until the tutorial finishes, the cooldown is never checked.
        if (!TutorialManager.IsFinished()) return false;
        var timeSpan = System.DateTime.Now - this.LastMovieEventTime;
        var interval = 0;
        // Interval in hours by shop: shop 3 waits 4, shop 4 waits 2, and every other ID waits 8;
        // an event 5 hours ago gives true in shop 3 but false in shop 1.
        switch (this.ShopID)
        {
            default:
                interval = 8;
                break;
            case 3:
                interval = 4;
                break;
            case 4:
                interval = 2;
                break;
        }
        return timeSpan.TotalHours >= interval;
    }

    /// <summary>
    /// 今日ムービーエベント再生
    /// </summary>
    public void PlayMovieEvent()
    {
        // CanMovieEvent measures its cooldown from this moment, so calling this before the event
        // has played would start the wait early.
        this.LastMovieEventTime = System.DateTime.Now;
    }

    /// <summary>
    /// 今日ムービーイベント(振動つき)が出来るか
    /// </summary>
    public bool CanMovieVibration()
    {
        if (!TutorialManager.IsFinished()) return false;
        // This uses the same interval table as CanMovieEvent but its own timestamp, so the two
        // cooldowns run independently.
        var timeSpan = System.DateTime.Now - this.LastMovieVibeTime;
        var interval = 0;
        switch (this.ShopID)
        {
            default:
                interval = 8;
                break;
            case 3:
                interval = 4;
                break;
            case 4:
                interval = 2;
                break;
        }
        return timeSpan.TotalHours >= interval;
    }

    /// <summary>
    /// 今日ムービーエベント再生
    /// </summary>
    public void PlayMovieVibration()
    {
        this.LastMovieVibeTime = System.DateTime.Now;
    }

    /// <summary>
    /// 今日ムービーインターステシャルが出来るか
    /// </summary>
    public bool CanMovieInterstitial()
    {
        // If either condition fails, this returns false and leaves LastMovieIntersTime unchanged.
        if (TutorialManager.IsFinished() && SystemManager.CanInterstitialAdStart)
        {
            // This query also writes. On a new day it clears the stored time back to MinValue.
            if (this.LastMovieIntersTime == System.DateTime.MinValue) return true;
            // After the reset below, later calls on the same day take the MinValue branch and keep
            // returning true until DontDisplayTodayMovieInterstitial stores the current time.
            if (this.LastMovieIntersTime.ToShortDateString() != System.DateTime.Now.ToShortDateString())
            {
                this.LastMovieIntersTime = System.DateTime.MinValue;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 今日ムービーのインターステシャルを表示しない
    /// </summary>
    public void DontDisplayTodayMovieInterstitial()
    {
        // Storing now makes CanMovieInterstitial return false for the rest of this calendar date,
        // since it compares dates only.
        this.LastMovieIntersTime = System.DateTime.Now;
    }

    /// <summary>
    /// 今日カスイベが出来るか
    /// </summary>
    public bool CanCustomerSpecialEvent()
    {
        if (!TutorialManager.IsFinished()) return false;
        var timeSpan = System.DateTime.Now - this.LastCustomerEventTime;
        var interval = 0;
        // Customer events use longer intervals than movies: 12 hours by default, 8 in shop 3 and 6
        // in shop 4.
        switch (this.ShopID)
        {
            default:
                interval = 12;
                break;
            case 3:
                interval = 8;
                break;
            case 4:
                interval = 6;
                break;
        }
        return timeSpan.TotalHours >= interval;
    }

    /// <summary>
    /// 今日カスイベ再生
    /// </summary>
    public void PlayCustomerSpecialEvent()
    {
        this.LastCustomerEventTime = System.DateTime.Now;
    }

    /// <summary>
    /// 本日のルイアニメーション取得
    /// </summary>
    public string PlayerAnimation(RuiAnimeState state)
    {
        // Names are built from the current level's ID, with "D" giving plain decimal digits; at
        // level 3 this yields "in3", "out3" or "animation_3". This needs a Levels row for
        // AppealLevel, because CurrentLevel is dereferenced directly.
        switch (state)
        {
            case RuiAnimeState.In:
                return "in" + this.CurrentLevel()._LevelID.ToString("D");
            case RuiAnimeState.Out:
                return "out" + this.CurrentLevel()._LevelID.ToString("D");
            case RuiAnimeState.Idling:
            default:
                return "animation_" + this.CurrentLevel()._LevelID.ToString("D");
        }
    }

    /// <summary>
    /// 今アプリレビュー可能か
    /// </summary>
    public bool CanAppReviewLevel()
    {
        Debug.Log("PrefKey.Review : " + (PlayerPrefs.GetInt("PrefKey.Review", 0) == 1));
        // Two PlayerPrefs flags gate review, each defaulting to 0: "PrefKey.Review" must be 1 and
        // "PrefKey.Reviewed" must not be 1.
        if (PlayerPrefs.GetInt("PrefKey.Review", 0) == 1)
        {
            Debug.Log("PrefKey.Reviewed : " + (!(PlayerPrefs.GetInt("PrefKey.Reviewed", 0) == 1)));
            if (PlayerPrefs.GetInt("PrefKey.Reviewed", 0) != 1)
            {
                Debug.Log("NextReviewAppealLevel : " + NextReviewAppealLevel);
                Debug.Log("AppealLevel : " + AppealLevel);
                // A true result pushes the target one level past the current one; at level 4 with
                // target 4 this returns true and sets 5, so a second call at level 4 returns
                // false.
                if (NextReviewAppealLevel <= AppealLevel)
                {
                    this.NextReviewAppealLevel = AppealLevel + 1;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Money and Dia are not changed here; the method only extends the list of items that can be
    /// shown.
    /// </summary>
    public void PurchaseItem(Google2u.ItemsRow item)
    {
        // Buying item N makes item N + 1 showable, so items open up one after another starting
        // from item 1, which Initialize adds. Duplicates are skipped.
        if (!CanPurchaseItemIDs.Contains(item._ItemID + 1))
            CanPurchaseItemIDs.Add(item._ItemID + 1);
    }

    /// <summary>
    /// An item shows when its own ID is listed, which is item 1 from Initialize or an item whose
    /// previous ID was purchased.
    /// </summary>
    public bool CanShowItem(Google2u.ItemsRow item)
    {
        return CanPurchaseItemIDs.Contains(item._ItemID);
    }

    /// <summary>
    /// 今のレベルのシートデータ
    /// </summary>

    public Google2u.LevelsRow CurrentLevel()
    {
        // List.Find scans the Levels sheet linearly and returns null when no row has this level
        // ID.
        return Google2u.Levels.Instance.Rows.Find(lv => lv._LevelID == this.AppealLevel);
    }

    /// <summary>
    /// 今屋さんのシートデータ
    /// </summary>
    public Google2u.ShopsRow CurrentShop()
    {
        // ResumeTableItems reads the seat count (_TableSize) from the row this returns.
        return Google2u.Shops.Instance.Rows.Find(shop => shop._ShopID == this.ShopID);
    }

    /// <summary>
    /// 本日のテーブル席のお客シート
    /// </summary>
    public Google2u.CustomersRow NowTableCustomer()
    {
        // This returns null when the table's CustomerID has no row, and EnableProductIDs then
        // falls back to every unlocked product.
        return Google2u.Customers.Instance.Rows.Find(c => c._CustomerID == this.TableData.CustomerID);
    }

    public void AddAppealPoint(int point)
    {
        this.AppealPoint += point;
        // FindLast takes the last row whose threshold is at or below the total, which is the
        // highest level reached when rows ascend by _AppealPoint. With thresholds 0, 100 and 250
        // and 120 points, the level is the one at 100. A row at or below the total must exist,
        // because level is dereferenced.
        var level = Google2u.Levels.Instance.Rows.FindLast(row => row._AppealPoint <= this.AppealPoint);
        this.AppealLevel = level._LevelID;
    }

    public void AddDia(int dia)
    {
        // No cap is applied, and a negative argument subtracts.
        this.Dia += dia;
    }

    /// <summary>
    /// 本日の絵を取得する
    /// </summary>
    public Google2u.IllustsRow CurrentLevelIllust()
    {
        // Illust IDs are matched against AppealLevel, so each level's picture has the same ID as
        // the level.
        var unlockIllust = this.UnlockIllusts.Find(illust => illust.IllustID == this.AppealLevel);
        if( unlockIllust == null )
        {
            // A level seen for the first time gets a Lock entry, which also sends the analytics
            // event, and is then looked up again so the return has an ID to match.
            UnlockIllust(this.AppealLevel, IllustState.Lock);
            unlockIllust = this.UnlockIllusts.Find(illust => illust.IllustID == this.AppealLevel);
        }
        return Google2u.Illusts.Instance.Rows.Find(illust => illust._IllustsID == unlockIllust.IllustID);
    }

    /// <summary>
    /// 保持しているNEWのイラストがあるかどうか
    /// </summary>
    public bool IsHoldNewIllust()
    {
        var hold_new_illust = false;
        // The scan covers the whole Illusts sheet through each row's State(), not the
        // UnlockIllusts list, and keeps going after the first match.
        Google2u.Illusts.Instance.Rows.ForEach(row => {
            if (row.State() == IllustState.New)
                hold_new_illust = true;
        });
        return hold_new_illust;
    }

    /// <summary>
    /// 本日の絵を解除する
    /// </summary>
    public void UnlockCurrentLevelIllust()
    {
        // Status is set to New even if the current level's illust already has an entry with
        // another status.
        this.UnlockIllust(this.AppealLevel, IllustState.New);
    }

    /// <summary>
    /// 指定の絵を解除する
    /// </summary>
    public void UnlockIllust(int illust_id, IllustState status)
    {
        var unlockIllust = UnlockIllusts.Find(illust => illust.IllustID == illust_id);
        // Only a first-time ID is appended and reported to analytics; an existing entry just gets
        // its status overwritten, with no event.
        if( unlockIllust == null)
        {
            UnlockIllust illust = new UnlockIllust();
            illust.IllustID = illust_id;
            illust.Status = status;
            UnlockIllusts.Add(illust);
            Analytics.CustomEvent("UnlockIllust", new Dictionary<string, object>
            {
                { "current_level", this.AppealLevel },
                { "unlcok_illust_id", illust_id },
            });
        }
        else
        {
            unlockIllust.Status = status;
        }
    }

    /// <summary>
    /// 登場しているお客様リストを取得する ※カスイベの考慮なし
    /// </summary>
    public List<Google2u.CustomersRow> EnableCustomers()
    {
        // Only the sheet's _Enable flag is tested here; table presence is narrowed by
        // AppearanceCustomers.
        return Google2u.Customers.Instance.Rows.FindAll(customer =>
        {
            return customer._Enable;
        }
        );
    }

    /// <summary>
    /// テーブルに登場中のお客様リストを取得する
    /// </summary>
    public List<Google2u.CustomersRow> AppearanceCustomers()
    {
        // This filters the enabled list again by each row's IsCustomerOn.
        return EnableCustomers().FindAll(customer => customer.IsCustomerOn());
    }

    /// <summary>
    /// 登場中の商品IDリストを取得する
    /// </summary>
    public List<int> EnableProductIDs(Google2u.CustomersRow customer = null)
    {
        var productIDs = new List<int>();
        // With a customer, the result is that customer's _MustProducts with a ProductLevels entry,
        // in the customer's order: [1, 5, 16] with entries for 1, 2 and 16 gives [1, 16]. Without
        // one, it is every Products sheet ID with an entry, in sheet order.
        if (customer != null)
        {
            productIDs = customer._MustProducts.FindAll(productID => {
                var productLevel = this.ProductLevels.Find(productLv => productLv.ProductID == productID);
                return productLevel != null;
            });
        }
        else
        {
            Google2u.Products.Instance.Rows.FindAll(product =>
            {
                ProductLevel productLevel = this.ProductLevels.Find(productLv => productLv.ProductID == product._ProductID);
                return productLevel != null;
            }).ForEach(product => productIDs.Add(product._ProductID));
        }
        return productIDs;
    }

    /// <summary>
    /// 登場中の商品リストを取得する
    /// </summary>
    public List<Google2u.ProductsRow> EnableNowCustomerProducts()
    {
        // The product list is keyed on the customer currently at the table.
        return EnableProducts(this.TableData.CustomerID);
    }

    /// <summary>
    /// 登場中の商品リストを取得する
    /// </summary>
    public List<Google2u.ProductsRow> EnableProducts(int customerID)
    {
        // An unknown ID resolves to null, which sends the overload below into its
        // all-unlocked-products branch.
        return EnableProducts(Google2u.Customers.Instance.Rows.Find(customer => customer._CustomerID == customerID));
    }

    /// <summary>
    /// 登場中の商品リストを取得する
    /// </summary>
    public List<Google2u.ProductsRow> EnableProducts(Google2u.CustomersRow customer = null)
    {
        var products = new List<Google2u.ProductsRow>();
        if (customer != null)
        {
            // Each filtered ID is mapped back to its Products row; the result holds null for any
            // ID missing from that sheet.
            this.EnableProductIDs(customer).ForEach(productID => {
                products.Add(Google2u.Products.Instance.Rows.Find(product => product._ProductID == productID));
            });
        }
        else
        {
            // This repeats the ProductLevels filter of EnableProductIDs but returns rows instead
            // of IDs.
            products = Google2u.Products.Instance.Rows.FindAll(product =>
            {
                ProductLevel productLevel = this.ProductLevels.Find(productLv => productLv.ProductID == product._ProductID);
                return productLevel != null;
            });
        }
        return products;
    }

    /// <summary>
    /// テーブル席の状態を前回から起動した時間を考慮した形に更新する
    /// </summary>
    public void ResumeTableItems()
    {
        // CheckLoginBonus overwrites LastLoginDateTime with now, so this must run before it to see
        // the real gap away.
        if (this.LoginData.LastLoginDateTime != System.DateTime.MinValue)
        {
            var resumeTime = (System.DateTime.Now - this.LoginData.LastLoginDateTime);
            var loginSec = (float)resumeTime.TotalSeconds;
            var changeTimeCount = this.TableData.CustomerChangeTimeCount - loginSec;
            // The change countdown is reduced by the time away but clamped. A count under 20 never
            // drops below 5 (15 with 100 s away gives 5); otherwise it never drops below 20 (180
            // with 200 s away gives 20).
            if( this.TableData.CustomerChangeTimeCount < 20.0f )
            {
                if( changeTimeCount < 5.0f )
                    this.TableData.CustomerChangeTimeCount = 5.0f;
                else
                    this.TableData.CustomerChangeTimeCount = changeTimeCount;
            }
            else
            {
                if( changeTimeCount < 20.0f)
                    this.TableData.CustomerChangeTimeCount = 20.0f;
                else
                    this.TableData.CustomerChangeTimeCount = changeTimeCount;
            }
            // Items are added in 9.5-second cycles, and ProductCallTimeCount is the time left
            // until the next one, as the per-frame countdown keeps it.
            if (loginSec >= this.TableData.ProductCallTimeCount)
            {
                // Free seats are indexes 0 to TableSize minus 1, without those already taken by
                // table items.
                var emptyIndexes = Enumerable.Range(0, this.CurrentShop()._TableSize).ToList();
                foreach(var item in this.TableData.TableItems)
                {
                    emptyIndexes.Remove(item.AreaIndex);
                }
                // Example: with a count of 6 and 30 s away, the first item takes 6 s and leaves
                // 24. The loop then runs 1 + 2 = 3 times, capped by free seats, and 9.5 - 24 % 9.5
                // = 4.5 is stored back.
                loginSec -= this.TableData.ProductCallTimeCount;
                var loop = 1 + (int)(loginSec / 9.5f);
                for(var i = 0; i < loop; i++)
                {
                    // Once every seat is filled, the loop stops and the remaining cycles are
                    // discarded, but the timer below is still recomputed.
                    if (this.CurrentShop()._TableSize <= this.TableData.TableItems.Count) break;
                    // The list is ascending and removals keep its order, so First is the lowest
                    // free seat.
                    var index = emptyIndexes.First();
                    // Ordering by fresh GUIDs shuffles the enabled IDs, and [0] takes one at
                    // random; the list must not be empty.
                    var productID = this.EnableProductIDs(this.NowTableCustomer()).OrderBy(id => System.Guid.NewGuid() ).ToList()[0];
                    this.TableData.TableItems.Add(new TableItem() { AreaIndex = index, ProductID = productID });
                    emptyIndexes.Remove(index);
                }
                // Leftover time that is an exact multiple of the cycle gives a full 9.5; with 19
                // seconds left, 19 % 9.5 is 0.
                this.TableData.ProductCallTimeCount = 9.5f - loginSec % 9.5f;
            }
        }
    }

    /// <summary>
    /// The defaults of 1 for ShopID and AppealLevel match what Initialize sets.
    /// </summary>
    public int ShopID = 1;        //! 屋さんID
    public long Money;            //! お金
    public int Dia;              //! ダイヤ
    public int EventTicket;       //! イベント用チケット
    public int AppealLevel = 1;   //! 見た目レベル
    public int AppealPoint;       //! 商売点数
    public string UserName = string.Empty;          //! ユーザー名

    public int NextReviewAppealLevel = 4; //! 次回レビュー実行出来る見た目のレベル

    /// <summary>
    /// MinValue means never for LastShareTime and LastMovieIntersTime, whose checks test for it;
    /// Initialize replaces the other three with times near now.
    /// </summary>
    public System.DateTime LastShareTime = System.DateTime.MinValue;         //! 最後にシェアした時間
    public System.DateTime LastMovieEventTime = System.DateTime.MinValue;   //! 最後に見たImageEventの時間
    public System.DateTime LastMovieVibeTime = System.DateTime.MinValue;    //! 最後に見たImageEventの時間
    public System.DateTime LastMovieIntersTime = System.DateTime.MinValue;  //! 最後に見たImageEventの時間
    public System.DateTime LastCustomerEventTime = System.DateTime.MinValue;  //! 最後に見たImageEventの時間

    /// <summary>
    /// These four objects have no field initializers; the constructor and Initialize create them.
    /// </summary>
    public TableData TableData;                               //! テーブルデータ
    public LineData LineData;                                 //! ラインデーター
    public LoginData LoginData;                               //! ログインデータ
    public SystemData SystemData;                             //! システムデータ
    /// <summary>
    /// These lists are created once here and reused by Initialize through Clear.
    /// </summary>
    public List<UnlockIllust> UnlockIllusts = new List<UnlockIllust>();
    public List<UnlockCustomer> UnlockCustomers = new List<UnlockCustomer>();
    public List<ProductLevel> ProductLevels = new List<ProductLevel>();
    public List<int> CanPurchaseItemIDs = new List<int>();
}

/// <summary>
/// システムに必要な情報達
/// </summary>
public class SystemData
{
    /// <summary>    
    /// コンストラクタ
    /// </summary>
    public SystemData()
    {
        // Each new SystemData gets two independent random GUID strings and its creation time.
        this.SecretKey = System.Guid.NewGuid().ToString();
        this.DeviceID = System.Guid.NewGuid().ToString();
        this.CreatedDate = System.DateTime.Now;
    }

    /// <summary>
    /// ログデータ
    /// </summary>
    public override string ToString()
    {
        // Each line holds one label and value, ending in a newline.
        var str = string.Empty;
        str += "SecretKey  : " + SecretKey + "\n";
        str += "DeviceID   : " + DeviceID + "\n";
        str += "CreatedDate: " + CreatedDate + "\n";
        return str;
    }

    public string DeviceID = string.Empty;	                 // 接続端末を識別する為のハッシュ
    public string SecretKey = string.Empty;                  // 端末を識別する為の秘密キー
    public System.DateTime CreatedDate = System.DateTime.MinValue;            // データ作成日
}

/// <summary>
/// テーブル席のセーブデータ
/// </summary>
public class TableData
{
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public TableData()
    {
        // The 9.5-second product call value matches the cycle length that ResumeTableItems uses
        // when it catches up.
        this.CustomerID = 1;
        this.ProductCallTimeCount = 9.5f;
        this.CustomerChangeTimeCount = 180f;
        this.TableItems = new List<TableItem>();
    }

    /// <summary>
    /// お客様の変更
    /// </summary>
    /// <param name="customer">Customer.</param>
    public void ResetCustomer(Google2u.CustomersRow customer)
    {
        // Changing customer empties the table and restarts both countdowns from the new customer's
        // row.
        CustomerID = customer._CustomerID;
        TableItems = new List<TableItem>();
        ProductCallTimeCount = customer.ProductCallTime();
        CustomerChangeTimeCount = customer.CustomerChangeTime();
    }

    /// <summary>
    /// 利用中の顧客情報
    /// </summary>
    public Google2u.CustomersRow CustomerData()
    {
        // This is the same lookup as SaveData.NowTableCustomer and returns null for an unknown ID.
        return Google2u.Customers.Instance.Rows.Find(c => c._CustomerID == CustomerID);
    }

    /// <summary>
    /// ログデータを出力する
    /// </summary>
    public override string ToString()
    {
        var str = string.Empty;
        str += "CustomerID              : " + CustomerID + "\n";
        str += "ProductCallTimeCount    : " + ProductCallTimeCount.ToString() + "\n";
        str += "CustomerChangeTimeCount : " + CustomerChangeTimeCount.ToString() + "\n";
        // Each item's own two-line text is appended after the header lines.
        foreach (var item in TableItems)
        {
            str += item.ToString();
        }
        return str;
    }

    /// <summary> テーブル席のお客様ID</summary>
    public int CustomerID { get; set; }

    /// <summary>
    /// お客の商品呼ぶリキャストタイム
    /// </summary>
    public float ProductCallTimeCount { get; set; }

    /// <summary>
    /// お客の切り替わりタイムリキャストタイム
    /// </summary>
    public float CustomerChangeTimeCount { get; set; }

    /// <summary> 持っている持ち物 </summary>
    public List<TableItem> TableItems { get; set; }
}

/// <summary>
/// Tracks a seven-day bonus cycle (CurrentLoginDay) and a count of consecutive login days
/// (SerialLoginDay).
/// </summary>
public class LoginData
{
    public LoginData()
    {
        CurrentLoginDay = 1;
        SerialLoginDay = 1;
        LastLoginDateTime = System.DateTime.MinValue;
    }

    /// <summary>
    /// Dates are round-tripped through short date strings so only the calendar day counts: 14:00
    /// yesterday to 09:00 today is exactly 1 day. A first login from MinValue gives a large gap,
    /// resets both counters to 1 and returns true.
    /// </summary>
    public bool CheckLoginBonus()
    {
        string toDay = System.DateTime.Now.ToShortDateString();
        string lastDay = LastLoginDateTime.ToShortDateString();

        Utilities.DebugEx.EditorCode(()=>{ Debug.LogFormat("{0} : {1}", toDay, lastDay);});

        // The login time is stored on every call before the result is known, so a second call on
        // the same day finds a 0-day gap.
        LastLoginDateTime = System.DateTime.Now;

        System.TimeSpan ts = DateTime.Parse(toDay) - DateTime.Parse(lastDay);
        // A gap of exactly 1 day extends both counters, a larger gap resets them, and 0 or a
        // negative gap returns false with the counters unchanged.
        if (1 <= ts.TotalDays)
        {
            if( 1 < ts.TotalDays )
            {
                CurrentLoginDay = 1;
                SerialLoginDay = 1;
            }
            else
            {
                ++CurrentLoginDay;
                ++SerialLoginDay;

                // Day 8 wraps to 1 while SerialLoginDay keeps counting; a run goes 6, 7, 1, 2.
                if(7 < CurrentLoginDay)
                {
                    CurrentLoginDay = 1;
                }
            }
            Utilities.DebugEx.EditorCode(()=>{ Debug.LogFormat("Success[{2}] Current:{0} Serial:{1}", CurrentLoginDay, SerialLoginDay, ts.TotalDays);});
            return true;
        }
        Utilities.DebugEx.EditorCode(()=>{ Debug.LogFormat("Failed[{2}] Current:{0} Serial:{1}", CurrentLoginDay, SerialLoginDay, ts.TotalDays);});
        return false;
    }

    public int CurrentLoginDay { get; set; }
    public int SerialLoginDay { get; set; }
    public System.DateTime LastLoginDateTime { get; set; }
}

/// <summary>
/// お商品情報
/// </summary>
public class TableItem
{
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public TableItem()
    {
    }

    /// <summary>
    /// ログデータを出力する
    /// </summary>
    public override string ToString()
    {
        var str = string.Empty;
        str += "ProductID : " + ProductID + "\n";
        str += "AreaIndex : " + AreaIndex + "\n";
        return str;
    }
    /// <summary>
    /// ProductID names a Products sheet row, chosen at random in ResumeTableItems.
    /// </summary>
    public int ProductID { get; set; }

    /// <summary>
    /// ResumeTableItems keeps AreaIndex in 0 to TableSize minus 1, one item per seat.
    /// </summary>
    public int AreaIndex { get; set; }
}

/// <summary>
/// ライン情報
/// </summary>
public class LineData
{
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public LineData()
    {
        Items = new List<LineItem>();
    }

    /// <summary>
    /// ラインに新規アイテムを追加する
    /// </summary>
    public void SetItem(string eventType, int eventValue)
    {
        // Items are unique by their EventType and EventValue pair; a repeated pair re-flags the
        // existing entry instead of adding a second one.
        var item = this.Items.Find(row => row.EventType == eventType && row.EventValue == eventValue);
        if (item == null)
            this.Items.Add(new LineItem() { EventType = eventType, EventValue = eventValue, IsNew = true });
        else
            item.IsNew = true;
    }

    /// <summary>
    /// 新規フラグがたっているアイテムの数を返す
    /// </summary>
    public int BadgeCount()
    {
        // Nothing in this class clears IsNew, so the count only grows through SetItem.
        return this.Items.Count(arg => arg.IsNew);
    }

    public List<LineItem> Items { get; set; }
}

/// <summary>
/// Line情報
/// </summary>
public class LineItem
{

    /// <summary>
    /// 表示用情報を拾ってくる
    /// </summary>
    public List<Google2u.LinesRow> GetLinesRows()
    {
        // Several Lines rows can share one event type and value, so a list is returned.
        return Google2u.Lines.Instance.Rows.FindAll(obj => {
            return obj._EventType == this.EventType && obj._EventValue == this.EventValue;
        });
    }

    /// <summary>
    /// ログデータを出力する
    /// </summary>
    public override string ToString()
    {
        var str = string.Empty;
        str += "EventType  : " + EventType + "\n";
        str += "EventValue : " + EventValue + "\n";
        str += "IsNew      : " + IsNew + "\n";
        return str;
    }

    public string EventType { get; set; }

    public int EventValue { get; set; }

    public bool IsNew { get; set; }
}

/// <summary>
/// 解除したイラスト
/// </summary>
public class UnlockIllust
{
    public override string ToString() {
        var str = string.Empty;
        str += "IllustID : " + IllustID + "\n";
        str += "Status   : " + Status + "\n";
        return str;
    }

    public int IllustID { get; set; }
    public IllustState Status { get; set; }
}

/// <summary>
/// 解除したお客様
/// </summary>
public class UnlockCustomer
{
    public override string ToString() {
        var str = string.Empty;
        str += "IllustID : " + CustomerID + "\n";
        str += "Status   : " + Status + "\n";
        return str;
    }

    public int CustomerID { get; set; }
    public CustomerState Status { get; set; }
}

/// <summary>
/// An entry's presence is what makes a product available in EnableProductIDs and EnableProducts.
/// </summary>
public class ProductLevel
{
    public override string ToString()
    {
        var str = string.Empty;
        str += "ProductID : " + ProductID + "\n";
        str += "Level     : " + Level + "\n";
        return str;
    }

    public int ProductID { get; set; }
    public int Level { get; set; }
}
