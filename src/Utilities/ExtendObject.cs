/*
 * Extension helpers for scene objects, UI images and spreadsheet rows. They change layers, load
 * downloaded textures into Image or RawImage, and apply game rules that read
 * SystemManager.SaveData for product levels, prices, customer availability and illustration state.
 * Price lookups find a ProductGrowthRates row by product ID and by a level derived from the saved
 * level. LevelUp both charges money and raises that saved level.
 */
using Google2u;
using System;
using UnityEngine;
using UnityEngine.UI;
using WWWKit;

namespace Utilities
{
    public static class ExtendObject
    {

        #region GameObject

        // レイヤー変更
        public static void ChangeLayer(this GameObject self, string layerName)
        {
            // Recurses through every descendant, so the whole hierarchy ends up on the same layer.
            self.layer = LayerMask.NameToLayer(layerName);
            foreach (Transform child in self.transform)
            {
                child.gameObject.ChangeLayer(layerName);
            }
        }

        #endregion

        #region Image

        /// <summary>
        /// The sprite covers the whole downloaded texture with a centred pivot. Completion runs
        /// only from OnDone, after the sprite is set.
        /// </summary>
        public static void LoadingTexture(this Image self, string url, VoidDelegate completion = null) {
            var client = new WWWClient(self, url);
            client.Timeout = 120f;
            client.OnDone = (WWW www) =>
            {
                self.sprite = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0.5f, 0.5f));
                if (completion != null)
                    completion();
            };
            client.Request();
        }

        public static void LoadingTexture(this RawImage self, string url, VoidDelegate completion = null) {
            var client = new WWWClient(self, url);
            client.Timeout =120f;
            client.OnDone = (WWW www) =>
            {
                self.texture = www.texture;
                if (completion != null)
                    completion();
            };
            client.Request();
        }
        
        public static void SetSprite(this Image self, UnityEngine.Object obj) {
            var tex = obj as Texture2D;
            self.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        }

        #endregion

        #region Products

        public static bool IsFree(this ItemsRow item) {
             return item._Type == (int)ItemType.Free;
		}

        public static int GetCurrentLevel(this ProductsRow product) {
            // A product with no saved ProductLevels entry reports level 0.
            ProductLevel level = SystemManager.SaveData.ProductLevels.Find(o => o.ProductID == product._ProductID);
            return level != null ? level.Level : 0;
		}
        
        public static void LevelUp(this ProductsRow product) {
            ProductLevel level = SystemManager.SaveData.ProductLevels.Find(o => o.ProductID == product._ProductID);
            // The price is read before the level changes, so the charge is the price of the next
            // level. A product with no entry is created at level 1.
            SystemManager.SaveData.Money -= GetCurrentPurchasePrice(product);
            if (level != null)
				level.Level++;
			else
				SystemManager.SaveData.ProductLevels.Add(new ProductLevel(){ProductID = product._ProductID, Level = 1});
		}

		public static long GetCurrentSellingPrice(this ProductsRow product) {
			// Uses the row for the current level, with level 0 mapped to row 1; a product at level
			// 3 reads the level 3 row.
			ProductGrowthRatesRow growth = ProductGrowthRates.Instance.Rows.Find(rate => rate._Product_ID == product._ProductID && rate._Level == (product.GetCurrentLevel() == 0 ? 1 : product.GetCurrentLevel()));
			return Int64.Parse(growth._SellingPrice);
		}

        public static long GetCurrentPurchasePrice(this ProductsRow product) {
			// Looks one level ahead: level 0 reads row 1 and level 3 reads row 4. Returns -1 when
			// no row matches.
			ProductGrowthRatesRow growth = ProductGrowthRates.Instance.Rows.Find(rate => rate._Product_ID == product._ProductID && rate._Level == (product.GetCurrentLevel() == 0 ? 1 : product.GetCurrentLevel() + 1));
            if (growth != null)
                return Int64.Parse(growth._PurchasePrice);
            return -1;
        }

		#endregion

        #region Customers

		public static bool IsCustomerRui(this CustomersRow customer) {
            return customer._CustomerID == 10;
        }

		public static bool IsCustomerOn(this CustomersRow customer) {
            bool result = true;
            if (customer.IsCustomerRui()) {
            	// Customer 10 needs a CabaJyou_Rui entry in UnlockIllusts. Only the entry's
            	// presence is checked, not its status.
            	UnlockIllust unlockIllust = SystemManager.SaveData.UnlockIllusts.Find(obj => obj.IllustID == (int)SystemManager.SpecialEvent.CabaJyou_Rui);
                if (unlockIllust == null) {
                    result = false;
                }
            } else {
                // Every other customer needs each product in _MustProducts at level 1 or higher.
                // An empty list leaves the customer available.
                foreach (var productID in customer._MustProducts) {
                    if (Products.Instance.Rows.Find(product => product._ProductID == productID).GetCurrentLevel() == 0) {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        public static float ProductCallTime(this CustomersRow customer) {
            return customer._Enable ? 9.5f : 0.1f;
        }

        public static float CustomerChangeTime(this CustomersRow customer) {
            return customer._Enable ? 180f : 10f;
        }

		#endregion

        #region Illusts

        public static IllustState State(this IllustsRow illust) {
            UnlockIllust unlockIllust = SystemManager.SaveData.UnlockIllusts.Find(data => data.IllustID == illust._IllustsID);
            if (unlockIllust != null) {
                return unlockIllust.Status;
            }
            // An illustration with no saved unlock entry reports Lock.
            return IllustState.Lock;
		}

		#endregion
    }
}
