/*
 * Shared enums and callback delegate types; most delegates hand one Google2u table row to their
 * target, which is why this file imports that namespace.
 */
using Google2u;

public enum DialogStyle { YesNo, OK, Share, Events }

public enum ShareType { Twitter, Facebook, LINE, Welletec8 }

/// <summary> Matches ItemsRow._Type and the item tabs: tab index + 1 </summary>
public enum ItemType { Free = 1, Privilege = 2, Special = 3 }

public enum RuiAnimeState { Normal, Idling, In, Out }

public enum CustomerState { }

public delegate void VoidDelegate();
public delegate void StringDelegate(string value);
public delegate void ShareDelegate(bool isSucceeded, ShareType type);
public delegate void ItemDelegate(ItemsRow item);
public delegate void ShopItemDelegate(ShopsRow shop);
/// <summary>
/// ShopDelegate and ShopItemDelegate have the same signature but are separate delegate types, so a
/// variable of one cannot hold the other without wrapping.
/// </summary>
public delegate void ShopDelegate(ShopsRow shop);
public delegate void ProductItemDelegate(int areaIndex, ProductsRow product);
public delegate void ProductDelegate(ProductsRow product);
public delegate void LinesDelegate(LinesRow row);
public delegate void CustomerDelegate(CustomersRow customer);
