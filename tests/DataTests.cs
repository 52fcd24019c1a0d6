/*
 * Checks the data tables against the rules that play depends on: free items raise the appeal
 * level, product prices, which customers appear, billing names of diamond packs, chat lines for
 * each event, and texts in all four language columns. Each test first boots a new player through
 * NewPlayer, then works on the returned SaveData or reads the table singletons directly.
 */
using System.Linq;
using Google2u;
using UnityEngine;
using Utilities;
using Xunit;

/// <summary>The tables hold the rows the jobs rest on.</summary>
public class DataTests
{
	/// <summary>
	/// Boots the game and polls until SystemManager holds a save. It returns that object, so later
	/// edits in a test change the live save the game reads.
	/// </summary>
	static SaveData NewPlayer()
	{
		Play.Boot();
		Play.Until(() => SystemManager.SaveData != null);
		return SystemManager.SaveData;
	}

	[Fact]
	public void EachFreeItemInTurnReachesTheNextLevel()
	{
		var save = NewPlayer();
		// Takes one free item fewer than there are level rows. Each item must lift the appeal
		// level by exactly one, so with N levels the loop starts at level 1 and ends at N, the
		// last row's ID checked below.
		foreach (var item in Items.Instance.Rows.Where(i => i.IsFree()).Take(Levels.Instance.Rows.Count - 1)) {
			int level = save.AppealLevel;
			save.AddAppealPoint(item._AppealPoint);
			Assert.Equal(level + 1, save.AppealLevel);
		}
		Assert.Equal(Levels.Instance.Rows.Last()._LevelID, save.AppealLevel);
	}

	[Fact]
	public void EveryProductHasRisingPricesAtEveryRank()
	{
		var save = NewPlayer();
		foreach (var product in Products.Instance.Rows) {
			// Drops any owned entry for this product, so the first price check sees it unowned. In
			// that state its purchase price must be positive.
			save.ProductLevels.RemoveAll(p => p.ProductID == product._ProductID);
			Assert.True(product.GetCurrentPurchasePrice() > 0);
			var owned = new ProductLevel { ProductID = product._ProductID, Level = 1 };
			save.ProductLevels.Add(owned);
			long selling = 0;
			// Walks ranks 1 to 30 by mutating the owned entry in place. The selling price must
			// rise strictly at every rank, and the purchase (rank-up) price must be positive below
			// rank 30 and not positive at 30.
			for (; owned.Level <= 30; owned.Level++) {
				Assert.True(product.GetCurrentSellingPrice() > selling);
				selling = product.GetCurrentSellingPrice();
				Assert.Equal(owned.Level < 30, product.GetCurrentPurchasePrice() > 0);
			}
		}
	}

	[Fact]
	public void CustomersMatchTheStartAndTheTutorial()
	{
		var save = NewPlayer();
		// A fresh save shows only customer 1. Owning product 3 at rank 1 then brings customer 2 as
		// well.
		Assert.Equal(new[] { 1 }, save.AppearanceCustomers().Select(c => c._CustomerID));
		Assert.All(Customers.Instance.Rows.FindAll(c => c._MustLevel == 0), c => Assert.NotEmpty(save.EnableProducts(c)));
		// Row index 1 must be the same object GetRow returns for "ID_2", so list order follows the
		// ids.
		Assert.Same(Customers.Instance.Rows[1], Customers.Instance.GetRow("ID_2"));

		save.ProductLevels.Add(new ProductLevel { ProductID = 3, Level = 1 });
		Assert.Equal(new[] { 1, 2 }, save.AppearanceCustomers().Select(c => c._CustomerID));
	}

	[Fact]
	public void EachDiamondPackIsBilledUnderItsOwnCount()
	{
		NewPlayer();
		foreach (var dia in Dias.Instance.Rows) {
			Utilities.SQ.PurchaseManager.buyItem(SystemManager.GetIdentifier(dia._Identifier));
			// The last report must start with the pack count followed by 枚. The 初次限定 label is put
			// in front only for row ID_7.
			Assert.StartsWith("[Billing] " + (dia == Dias.Instance.GetRow(Dias.rowIds.ID_7) ? "初次限定" : "") + dia._Count + "枚", Engine.Reports.Last());
			// The billing identifier, passed back through GetIdentifier with true, must give a key
			// that GetPurchaseItem resolves to this very row object.
			Assert.Same(dia, SystemManager.GetPurchaseItem(SystemManager.GetIdentifier(SystemManager.GetIdentifier(dia._Identifier), true)));
		}
		Assert.True(Dias.Instance.GetRow(Dias.rowIds.ID_7)._Special);
	}

	[Fact]
	public void EveryChatLineTheGameWritesHasRows()
	{
		NewPlayer();
		// The pairs cover Level 2–10, Event 16–23, Items 11–15 and Special 24–29;
		// Enumerable.Range(2, 9), for example, yields 2 through 10.
		var written = Enumerable.Range(2, 9).Select(v => ("Level", v)).Concat(Enumerable.Range(16, 8).Select(v => ("Event", v)))
			.Concat(Enumerable.Range(11, 5).Select(v => ("Items", v))).Concat(Enumerable.Range(24, 6).Select(v => ("Special", v)));
		foreach (var (type, value) in written) {
			var rows = new LineItem { EventType = type, EventValue = value }.GetLinesRows();
			Assert.NotEmpty(rows);
			// Image and Stamp rows carry numbers, so int.Parse throws and fails the test on any
			// value that is not an integer. Each set must also hold an Image row whose value
			// equals the event value.
			Assert.All(rows.Where(r => r._MessageType == "Image" || r._MessageType == "Stamp"), r => int.Parse(r._MessageValue));
			Assert.Contains(rows, r => r._MessageType == "Image" && r._MessageValue == value.ToString());
		}
		// The customer that IsCustomerRui picks must have at least one event chat row.
		Assert.NotEmpty(EventLines.Instance.Rows.FindAll(r => r._CustomerID == Customers.Instance.Rows.Find(c => c.IsCustomerRui())._CustomerID));
	}

	[Fact]
	public void EveryTextExistsInEachLanguageAndFitsItsFormat()
	{
		var noBraces = new[] { Languages.rowIds.KajitaCalling, Languages.rowIds.KajitaCallingDiamond, Languages.rowIds.CanCallTimes,
			Languages.rowIds.After, Languages.rowIds.Time, Languages.rowIds.NoItems, Languages.rowIds.CallUsingOneDIamond };
		foreach (var id in (Languages.rowIds[])System.Enum.GetValues(typeof(Languages.rowIds))) {
			var row = Languages.Instance.GetRow(id);
			foreach (var text in new[] { row._Japanase, row._English, row._Simplifiedcharacters, row._TraditionalChinese }) {
				Assert.False(string.IsNullOrWhiteSpace(text));
				// string.Format with two arguments throws FormatException when a text uses a
				// placeholder above {1} or has unbalanced braces. Running it is the check.
				string.Format(text, 1, 2);
				if (noBraces.Contains(id)) Assert.DoesNotContain("{", text);
			}
		}
		// Every enum id must already have resolved above, so equal counts mean the table holds no
		// extra rows.
		Assert.Equal(System.Enum.GetValues(typeof(Languages.rowIds)).Length, Languages.Instance.Rows.Count);
	}
}
