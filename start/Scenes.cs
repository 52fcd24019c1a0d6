/*
 * Builds the game's object trees in code. Boot resets the engine, registers Init, Intro and Game
 * as scene builders and Resource as the asset lookup, has Prefabs build the shared prefabs, then
 * loads "init". Prefabs must have run before any scene is built, because the scenes read the
 * static fields it sets: dialog, heartItem, menus, productItem and prApp. Most scripted objects
 * come from Make, which adds the script, runs a setup action for the special wiring and lets Fill
 * create children for the serialized fields still empty. For top-level objects, Make also gives a
 * button to each parameterless OnClick handler that no button calls yet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Google2u;
using NAsoft_EasyFlow;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Utilities.SQ;

namespace Start
{
	/// <summary>
	/// The game's scenes ("init", "intro", "game") and prefabs as the Unity project holds them: the
	/// objects, their components, the fields the inspector fills and the handlers the buttons call.
	/// Art is a blank placeholder. A field that a scene simply fills with a UI element is filled by
	/// Fill: a child object of the field's type, and a btnX button calls OnClickX when there is one.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// Set by Prefabs and read by Init as the DialogManager's default dialog, so it is null
		/// until Prefabs has run.
		/// </summary>
		static DefaultDialog dialog;
		/// <summary>
		/// Cache for Resource, keyed by the full path. Misses are stored too, as null, and Boot
		/// clears it so a new run starts empty.
		/// </summary>
		static readonly Dictionary<string, UnityEngine.Object> resources = new Dictionary<string, UnityEngine.Object>();
		/// <summary>
		/// Built by Prefabs and handed to GameLogic by Game.
		/// </summary>
		static ProductItem productItem;
		static SQApps prApp;
		/// <summary>Builds "game" as the development scene has it: with the debug panel shown.</summary>
		public static bool DebugPanel;

		/// <summary>Starts the game as the device does: a new run on the data folder, first scene "init".</summary>
		public static void Boot(string dataPath)
		{
			Engine.Reset(dataPath);
			// Without this, a new run would get objects cached during the previous run back from
			// Resource.
			resources.Clear();
			Engine.Scenes["init"] = Init;
			Engine.Scenes["intro"] = Intro;
			Engine.Scenes["game"] = Game;
			Engine.Resources = Resource;
			// Prefabs must be built before "init" loads, since Init reads dialog, heartItem and
			// menus.
			Engine.BuildAssets(Prefabs);
			Engine.LoadFirstScene("init");
		}

		// ---- scenes ----

		static void Init()
		{
			var system = new GameObject("SystemManager");
			var manager = system.AddComponent<SystemManager>();
			system.AddComponent<DialogManager>().defaultDialogPrefab = dialog.gameObject;
			system.AddComponent<FadeManager>().blackTexture = new Texture2D(1, 1);
			system.AddComponent<TutorialManager>();
			system.AddComponent<PurchaseManager>();
			// The ad utility gets its own top-level object with two banners, one at the top and
			// one at the bottom.
			var adfurikun = new GameObject("Adfurikun").AddComponent<AdfurikunUtility>();
			adfurikun.bannerAd = new[] {
				new AdfurikunBannerAd { position = AdfurikunBannerAd.Position.TOP },
				new AdfurikunBannerAd { position = AdfurikunBannerAd.Position.BOTTOM },
			};
			// Set finds the field by reflection, so it works on non-public fields too. A
			// misspelled name makes GetField return null, and SetValue then throws.
			Set(manager, "_adfurikun", adfurikun);
			Set(manager, "_adfurikunMovie", system.AddComponent<AdfurikunMovieRewardUtility>());
			Set(manager, "_adfurikunMovieInterstitial", system.AddComponent<AdfurikunMovieInterstitialUtility>());

			// Root() is null, so DefaultUI is a top-level object and Make later adds buttons for
			// its unwired handlers.
			Make<DefaultUI>("DefaultUI", Root(), ui => {
				ui.defaultCanvas = Rect("DefaultCanvas", ui);
				// The footer is made inactive. Each of its five menu buttons is named after the
				// handler it calls on the footer itself.
				ui.mFooter = Make<Footer>("Footer", ui.defaultCanvas, footer => {
					foreach (var handler in new[] { "OnClickCustomers", "OnClickMenus", "OnClickHeart", "OnClickItems", "OnClickShops" })
						footer.menuButtons.Add(Btn(handler, footer, footer, handler).gameObject);
					footer.HeartItemPrefab = heartItem;
				}, false);
				ui.blackPanel = Img("blackPanel", ui.defaultCanvas, false).gameObject;
				ui.menuCanvas = Rect("MenuCanvas", ui);
				// Sized from the screen at the moment the scene is built; it does not follow later
				// size changes.
				ui.menuCanvas.sizeDelta = new Vector2(Screen.width, Screen.height);
				ui.menuCanvas.gameObject.AddComponent<GraphicRaycaster>();
				ui.boyCanvas = Rect("BoyCanvas", ui);
				ui.boyAnimation = Anim("boyAnimation", ui.boyCanvas);
				ui.messageBox = Message("messageBox", ui.boyCanvas);
				ui.txtChange = Txt("txtChange", ui, false);
				ui.txtChange.gameObject.AddComponent<uGUIRichOutline>();
				ui.spotlightCanvas = Rect("SpotlightCanvas", ui, false);
				ui.cameraSpotlight = UI("cameraSpotlight", ui, false).AddComponent<Camera>();
				ui.amoAdPanel = UI("amoAdPanel", ui, false);
				// Each key in menus is a field name on DefaultUI, and each value is a prefab built
				// by Prefabs.
				foreach (var prefab in menus) Set(ui, prefab.Key, prefab.Value);
			});

			// The loader is top-level, so its handler buttons are added inside Make, before
			// InitLogic exists. InitLogic is added afterwards and gets neither Fill nor handler
			// buttons.
			var loader = Make<InitLoader>("InitLoader", null, l => l.imgLoading = Img("imgLoading", l, false));
			loader.gameObject.AddComponent<InitLogic>().initLoader = loader;
		}

		static void Intro()
		{
			Make<IntroLogic>("IntroLogic", null, l => {
				l.panelIntro = UI("panelIntro", l);
				l.introAnimation = Anim("introAnimation", l.panelIntro);
				l.messageBoxIntro = Message("messageBoxIntro", l.panelIntro);
				l.panelInput = UI("panelInput", l);
				l.spriteBackground = UI("spriteBackground", l.panelInput).AddComponent<SpriteRenderer>();
				l.boyAnimation = Anim("boyAnimation", l.panelInput);
				l.ruiAnimation = Anim("ruiAnimation", l.panelInput);
				l.messageBoxInput = Message("messageBoxInput", l.panelInput);
				l.inputFrame = UI("inputFrame", l.panelInput, false);
				// Part gives an InputField an Image but no label child.
				l.inputName = (InputField)Part(UI("inputName", l.inputFrame), typeof(InputField));
				Btn("OnClickSetName", l.inputFrame, l, "OnClickSetName");
			});
		}

		static void Game()
		{
			Make<GameLogic>("GameLogic", null, g => {
				var table = UI("Table", g);
				// Thirty-five empty slots, Area0 to Area34, in order.
				for (int i = 0; i < 35; i++) g.adventAreas.Add(UI("Area" + i, table).transform);
				var buttons = UI("Buttons", g);
				foreach (var handler in new[] { "OnClickSettings", "OnClickDiaItems", "OnClickChat", "OnClickPhone", "OnClickShare", "OnClickMovieAd" })
					g.uiButtons.Add(Btn(handler, buttons, g, handler));
				// Hides the last of the six buttons, the one calling OnClickMovieAd.
				g.uiButtons.Last().gameObject.SetActive(false);
				// The panel is active only when DebugPanel is set. Its six buttons pass 0 to 5 to
				// OnClickDebugButton. That handler takes an argument, so it is wired here and not
				// by Make.
				g.debugPanel = UI("debugPanel", g, DebugPanel);
				for (int i = 0; i < 6; i++) Btn("Debug" + i, g.debugPanel, g, "OnClickDebugButton", i);
				g.charactersArea = UI("charactersArea", g);
				g.animeCharacter = Anim("animeCharacter", g.charactersArea);
				g.customerArea = UI("customerArea", g.charactersArea);
				g.eventEffectFrame = UI("eventEffectFrame", g, false);
				g.animeEventEffect = Anim("animeEventEffect", g, false);
				g.lineBadgeFrame = UI("lineBadgeFrame", g, false);
				g.txtLineBadgeValue = Txt("txtLineBadgeValue", g.lineBadgeFrame);
				g.ticketBadgeFrame = UI("ticketBadgeFrame", g, false);
				g.txtTicketBadgeValue = Txt("txtTicketBadgeValue", g.ticketBadgeFrame);
				// Fill skips any field whose name contains "Pref", so prefab fields stay null
				// unless they are set here.
				Set(g, "prAppPrefab", prApp);
				g.ProductItemPrefab = productItem;
			});
		}

		// ---- prefabs ----

		static readonly Dictionary<string, object> menus = new Dictionary<string, object>();
		static HeartItem heartItem;

		static void Prefabs()
		{
			// A top-level prefab. The whole heart object is the button.
			heartItem = Make<HeartItem>("HeartItem", Root(), heart => {
				heart.gameObject.AddComponent<Image>();
				Press(heart.gameObject, heart, "OnClickHeart");
			});
			// One row prefab instance is shared by ProductMenuItems, CustomerItemsRow and
			// CustomerDetail.
			var productRow = ProductRow();
			// The same panel object serves as the Settings field and as the menus entry.
			var webView = Make<WebViewPanel>("WebViewPanel", Root());
			menus["LoginBonusPanelPref"] = LoginBonus();
			menus["DiaItemsPrefab"] = Make<DiaItems>("DiaItems", Root(), m =>
				m.diaItemRowPrefab = Make<DiaItemRow>("DiaItemRow", Root(), row => Press(row.gameObject, row, "OnClickDone")));
			menus["IllustsAlbumPrefab"] = Album();
			menus["ProductMenuItemsPrefab"] = Make<ProductMenuItems>("ProductMenuItems", Root(), m => {
				m.ProductMenuItemsRowPrefab = productRow;
				// This detail has a parent, so it gets no handler-button pass of its own. The
				// enclosing top-level Make scans all descendants, including inactive ones, and
				// adds buttons for the detail's unwired handlers then.
				m.menuDetail = Make<ProductMenuDetail>("menuDetail", m.transform, detail => {
					detail.btnPurchase = Btn("btnPurchase", detail, detail, "OnClickPurchars");
					detail.txtSellingPriceValue = Txt("txtSellingPriceValue", UI("SellingPrice", detail));
					detail.animationStars = UI("animationStars", detail).transform;
					// Three empty children, Star0 to Star2, under animationStars.
					for (int i = 0; i < 3; i++) UI("Star" + i, detail.animationStars);
				}, false);
			});
			menus["CustomerItemsPrefab"] = Make<CustomerItems>("CustomerItems", Root(), m => {
				m.CustomerItemsRowPrefab = Make<CustomerItemsRow>("CustomerItemsRow", Root(), row => {
					row.gameObject.AddComponent<Animator>();
					Press(row.gameObject, row, "OnClickCustomer");
					row.ProductMenuItemsRowPrefab = productRow;
				});
				m.customerDetail = Make<CustomerDetail>("customerDetail", m.transform, detail => {
					detail.contentsParent = UI("contentsParent", UI("Products", detail));
					detail.shareItems = Share(detail.transform);
					detail.ProductMenuItemsRowPrefab = productRow;
				}, false);
			});
			menus["ShoppingItemsPrefab"] = Shopping();
			menus["ShopItemsPrefab"] = Make<ShopItems>("ShopItems", Root(), m => {
				m.shopItemRowPrefab = Make<ShopItemRow>("ShopItemRow", Root(), row => {
					row.gameObject.AddComponent<Animator>();
					Press(row.gameObject, row, "ClickShop");
					row.txtOpen = Txt("txtOpen", row, false);
					row.imgQuestion = Img("imgQuestion", row, false);
					row.imgBlack = Img("imgBlack", row, false);
					row.imgFullBlack = Img("imgFullBlack", row, false);
				});
				// No setup: Fill alone creates the detail's children.
				m.shopItemDetail = Make<ShopItemDetail>("shopItemDetail", m.transform, null, false);
			});
			// Both chat menus come from one builder; only the event-mode flag differs.
			menus["ChatItemsPrefab"] = Chat("ChatItems", false);
			menus["EventChatItemsPrefab"] = Chat("EventChatItems", true);
			menus["SettingsPrefab"] = Make<Settings>("Settings", Root(), m => {
				m.shareItems = Share(m.transform);
				m.WebViewPanelPrefab = webView;
			});
			menus["WebViewPanelPrefab"] = webView;
			menus["TipsViewPanelPrefab"] = Make<TipsViewPanel>("TipsViewPanel", Root(), m => m.gameObject.AddComponent<Image>());
			menus["TextADPanelPrefab"] = Make<TextADPanel>("TextADPanel", Root());
			menus["ShowIllustPrefab"] = ShowIllust();
			// A bare Text object. It is not made through Make, so it gets no Fill and no handler
			// buttons.
			menus["SpotlightUITEXTPrefab"] = Txt("SpotlightUITEXT", Root());
			dialog = Make<DefaultDialog>("DefaultDialog", null, d => {
				d.dialogFrame = UI("dialogFrame", d);
				d.txtTitle = Txt("txtTitle", d.dialogFrame);
				d.YesNoButton = UI("YesNoButton", d.dialogFrame);
				d.btnYes = Btn("btnYes", d.YesNoButton, d, "Dismiss");
				// Finds the "Text" label child that Part added, which shows the button's name.
				d.txtYes = d.btnYes.GetComponentInChildren<Text>();
				d.btnNo = Btn("btnNo", d.YesNoButton, d, "Dismiss");
				d.txtNo = d.btnNo.GetComponentInChildren<Text>();
				d.btnEvents = Btn("btnEvents", d.YesNoButton, d, "Dismiss");
				d.txtEvents = d.btnEvents.GetComponentInChildren<Text>();
				d.shareItems = Share(d.dialogFrame.transform);
			});
			productItem = Make<ProductItem>("ProductItem", null, p => {
				p.txtPopupPrice = Txt("txtPopupPrice", p);
				// Only the Text component is switched off; its object stays active.
				p.txtPopupPrice.enabled = false;
				UI("EventTrigger", p).AddComponent<EventTrigger>().pointerExit.AddPersistentListener(p, "PointerExitProduct");
			});
			// The whole SQApps object is the button, calling OnClickURL.
			prApp = Make<SQApps>("SQApps", null, app => Press(app.gameObject, app, "OnClickURL"));
		}

		/// <summary>
		/// A null parent is what Make treats as a top-level object, the only case that gets the
		/// handler-button pass.
		/// </summary>
		static object Root() { return null; }

		/// <summary>
		/// Called once by Prefabs, and the result is shared.
		/// </summary>
		static ProductMenuItemsRow ProductRow()
		{
			return Make<ProductMenuItemsRow>("ProductMenuItemsRow", Root(), row => {
				row.gameObject.AddComponent<RawImage>();
				row.gameObject.AddComponent<Animator>();
				Press(row.gameObject, row, "OnClickProductMenu");
			});
		}

		static ShoppingItems Shopping()
		{
			// One row prefab is reused by all three tabs.
			var row = Make<ShoppingItemRow>("ShoppingItemRow", Root(), r => {
				r.gameObject.AddComponent<Animator>();
				Press(r.gameObject, r, "BuyItem");
				r.imgBlackOut = Img("imgBlackOut", r);
				r.imgBlackOut.enabled = false;
			});
			return Make<ShoppingItems>("ShoppingItems", Root(), m => {
				m.contentsParent = UI("contentsParent", m).transform;
				m.contentsParent.gameObject.AddComponent<GridLayoutGroup>();
				m.togglePrefabs = new List<ShoppingItemRow>();
				var tabs = UI("Tabs", m);
				// The lists grow in step, so index i of each belongs to tab i + 1. Each tab gets
				// the same row, a 1×1 on sprite and off sprite, a 300×300 grid size, and a Toggle
				// named Tab1 to Tab3.
				for (int i = 0; i < 3; i++) {
					m.togglePrefabs.Add(row);
					m.toggleOnImages.Add(Sprite.Create(new Texture2D(1, 1), new UnityEngine.Rect(0, 0, 1, 1), Vector2.zero));
					m.toggleOffImages.Add(Sprite.Create(new Texture2D(1, 1), new UnityEngine.Rect(0, 0, 1, 1), Vector2.zero));
					m.toggleGridSize.Add(new Vector2(300, 300));
					var toggle = (Toggle)Part(UI("Tab" + (i + 1), tabs), typeof(Toggle));
					// The handler receives the toggle itself, so it can tell which tab changed.
					toggle.onValueChanged.AddPersistentListener(m, "OnClickChange", toggle);
					m.toggleTabs.Add(toggle);
				}
				m.itemDetail = Make<ShoppingItemDetail>("itemDetail", m.transform, d =>
					d.imgSpecialItem = Sprite.Create(new Texture2D(1, 1), new UnityEngine.Rect(0, 0, 1, 1), Vector2.zero), false);
			});
		}

		static ChatItems Chat(string name, bool eventMode)
		{
			// Each call builds a new row, so the self and player row prefabs are distinct objects
			// with the same layout.
			Func<string, ChatItemsRow> chatRow = rowName => Make<ChatItemsRow>(rowName, Root(), r => {
				r.frameMessage = UI("frameMessage", r);
				r.imgIcon = Img("imgIcon", r.frameMessage);
				r.txtChat = Txt("txtChat", r.frameMessage);
				r.frameIllust = UI("frameIllust", r, false);
				r.imgIllust = Img("imgIllust", r.frameIllust);
				Press(r.imgIllust.gameObject, r, "OnClickIllust");
				r.frameStamp = UI("frameStamp", r, false);
				r.imgStamp = Img("imgStamp", r.frameStamp);
				Press(r.imgStamp.gameObject, r, "OnClickStamp");
			});
			return Make<ChatItems>(name, Root(), m => {
				m.IsEventMode = eventMode;
				// The spacer prefab is only a RectTransform, with no script.
				m.ChatItemsSpacePrefab = Rect("ChatItemsSpace", Root());
				m.ChatItemsSelfRowPrefab = chatRow("ChatItemsSelfRow");
				m.ChatItemsPlayerRowPrefab = chatRow("ChatItemsPlayerRow");
			});
		}

		static IllustsAlbum Album()
		{
			Func<string, IllustsItemRow> illustRow = rowName => Make<IllustsItemRow>(rowName, Root(), r => Press(r.gameObject, r, "OnClickIllust"));
			return Make<IllustsAlbum>("IllustsAlbum", Root(), m => {
				m.IllustsItemRowPrefab = illustRow("IllustsItemRow");
				m.IllustsSpecialItemRowPrefab = illustRow("IllustsSpecialItemRow");
				// The detail view starts hidden, and its close button calls OnClickDetailClose.
				m.illustDetail = UI("illustDetail", m, false);
				Btn("OnClickDetailClose", m.illustDetail, m, "OnClickDetailClose");
				m.IllustAlbumDetailItemRowPrefab = Make<IllustAlbumDetailItemRow>("IllustAlbumDetailItemRow", Root());
				m.EasyFlowPrefab = Make<EasyFlow_UGUI>("EasyFlow", Root());
			});
		}

		static LoginBonusPanel LoginBonus()
		{
			return Make<LoginBonusPanel>("LoginBonusPanel", Root(), m => {
				var area = Rect("contentsArea", m);
				// The LoginBonusPanel fields are all set by reflection through Set.
				Set(m, "contentsArea", area);
				var close = Btn("btnClose", area, m, "OnClickClose");
				// Only the Button component is disabled. The object still shows but does not
				// respond until re-enabled.
				close.enabled = false;
				Set(m, "btnClose", close);
				// For day 3 and day 7 this sets contentsFirstBonusArea3 and 7, txtFirstBonus3 and
				// 7, and txtFirstBonusGet3 and 7; the Get texts start inactive.
				foreach (var day in new[] { 3, 7 }) {
					var first = Rect("contentsFirstBonusArea" + day, area);
					Set(m, "contentsFirstBonusArea" + day, first);
					Set(m, "txtFirstBonus" + day, Txt("txtFirstBonus" + day, first));
					Set(m, "txtFirstBonusGet" + day, Txt("txtFirstBonusGet" + day, first, false));
				}
				var rows = new List<LoginBonusRow>();
				// Seven rows, Day1 to Day7, in that order, as children of the contents area.
				for (int i = 1; i <= 7; i++) rows.Add(Make<LoginBonusRow>("Day" + i, area));
				Set(m, "listBonusRows", rows);
			});
		}

		static ShowIllust ShowIllust()
		{
			return Make<ShowIllust>("ShowIllust", Root(), m => {
				m.gameObject.AddComponent<Image>();
				m.txtOverMessage = Txt("txtOverMessage", m, false);
				Press(m.txtOverMessage.gameObject, m, "OnClickCloseText");
				m.animeFlower = Anim("animeFlower", m, false);
				m.animeFlowerInOut = Anim("animeFlowerInOut", m, false);
				m.animeBirthday = Anim("animeBirthday", m, false);
				m.animeFlash = Anim("animeFlash", m, false);
				m.animeCardComp = Anim("animeCardComp", m, false);
				m.txtLevelUpMessage = Txt("txtLevelUpMessage", m, false);
				m.imgLevelUpHeart = Img("imgLevelUpHeart", m, false);
				m.illustFrame = UI("illustFrame", m, false);
				m.imgIllust = Img("imgIllust", m.illustFrame);
				m.btnIllustClose = Btn("btnIllustClose", m.illustFrame, m, "OnClickIllustClose");
			});
		}

		static ShareItems Share(object parent)
		{
			return Make<ShareItems>("shareItems", parent, s => {
				s.btnTwitter = Btn("btnTwitter", s, s, "OnClickShareTwitter");
				s.btnFacebook = Btn("btnFacebook", s, s, "OnClickShareFacebook");
				s.btnLINE = Btn("btnLINE", s, s, "OnClickShareLine");
			});
		}

		static MessageBox Message(string name, object parent)
		{
			return Make<MessageBox>(name, parent, box => box.btnNextArrow = Btn("btnNextArrow", box, box, "OnClickNext"));
		}

		/// <summary>Customer models ("Customers/{Object}" and their "_Shadow") and album pictures.</summary>
		static UnityEngine.Object Resource(string path, Type type)
		{
			// A hit returns the cached value, including a cached null.
			if (resources.TryGetValue(path, out var found)) return found;
			// The last path segment: "Customers/X_Shadow" gives "X_Shadow". A path without '/'
			// gives itself, because LastIndexOf returns -1.
			var name = path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(GameObject) && path.StartsWith("Customers/")
				&& Customers.Instance.Rows.Exists(c => c._Object == name || c._Object + "_Shadow" == name)) {
				// found is read right after, so this relies on BuildAssets running the action
				// before it returns.
				Engine.BuildAssets(() => found = Anim(name, Root()).gameObject);
			} else if (type == typeof(Sprite) && path.StartsWith("Sprites/Illusts/")
				&& Illusts.Instance.Rows.Exists(i => "ID_" + i._IllustsID == name)) {
				found = Sprite.Create(new Texture2D(1, 1), new UnityEngine.Rect(0, 0, 1, 1), Vector2.zero);
			}
			// With no match, found keeps the null that TryGetValue set, and that null is cached
			// for the path.
			return resources[path] = found;
		}

		// ---- building blocks ----

		static Transform At(object parent) { return parent is GameObject g ? g.transform : ((Component)parent)?.transform; }
		static GameObject UI(string name, object parent, bool active = true)
		{
			var go = new GameObject(name, typeof(RectTransform));
			// Passing false keeps the child's local position, rotation and scale instead of its
			// world ones.
			if (parent != null) go.transform.SetParent(At(parent), false);
			go.SetActive(active);
			return go;
		}
		static RectTransform Rect(string name, object parent, bool active = true) { return (RectTransform)UI(name, parent, active).transform; }
		static Text Txt(string name, object parent, bool active = true) { return UI(name, parent, active).AddComponent<Text>(); }
		static Image Img(string name, object parent, bool active = true) { return UI(name, parent, active).AddComponent<Image>(); }
		static SkeletonAnimation Anim(string name, object parent, bool active = true) { return UI(name, parent, active).AddComponent<SkeletonAnimation>(); }
		/// <summary>
		/// Types in UnityEngine namespaces, such as Button or Text, are not game scripts. A type
		/// with no namespace is.
		/// </summary>
		static bool IsScript(Type type) { return !(type.Namespace ?? "").StartsWith("UnityEngine"); }

		/// <summary>A button whose label is its name, calling handler on target when pressed.</summary>
		static Button Btn(string name, object parent, Component target, string handler)
		{
			// Part gives the button an Image and a "Text" label child showing the name.
			var button = (Button)Part(UI(name, parent), typeof(Button));
			button.onClick.AddPersistentListener(target, handler);
			return button;
		}
		static Button Btn(string name, object parent, Component target, string handler, int argument)
		{
			var button = (Button)Part(UI(name, parent), typeof(Button));
			button.onClick.AddPersistentListener(target, handler, argument);
			return button;
		}

		/// <summary>Makes an object itself pressable, calling handler on target.</summary>
		static void Press(GameObject go, Component target, string handler)
		{
			// Unlike Btn, this adds no Image and no label child.
			go.AddComponent<Button>().onClick.AddPersistentListener(target, handler);
		}

		static Component Part(GameObject go, Type type)
		{
			// Transforms already exist, so the object's own transform is returned.
			if (type == typeof(Transform) || type == typeof(RectTransform)) return go.transform;
			if (type == typeof(Button) || type == typeof(Toggle) || type == typeof(InputField)) {
				go.AddComponent<Image>();
				var part = go.AddComponent(type);
				if (type != typeof(InputField)) UI("Text", go).AddComponent<Text>().text = go.name;
				return part;
			}
			return go.AddComponent(type);
		}

		/// <summary>An object with the script; setup wires what is special, Fill the rest, then every
		/// OnClickX handler still without a button gets one.</summary>
		static T Make<T>(string name, object parent, Action<T> setup = null, bool active = true) where T : Component
		{
			// Setup runs first, and Fill only fills fields still empty, so setup's choices win.
			// Handler buttons come last, so they see every listener already wired.
			var script = UI(name, parent, active).AddComponent<T>();
			if (setup != null) setup(script);
			Fill(script);
			// Only top-level objects get this pass. It covers all descendants, so nested Makes are
			// handled by their root.
			if (parent == null) AddHandlerButtons(script.gameObject);
			return script;
		}

		static void Fill(Component script)
		{
			foreach (var f in Fields(script.GetType())) {
				var value = f.GetValue(script);
				// Unity objects use Unity's null test. A value-type field is never null, so it is
				// always skipped.
				if (value is UnityEngine.Object o ? o != null : value != null) continue;
				// Prefab fields, and m_easyFlow, are left for setup or Set.
				if (f.Name.Contains("Pref") || f.Name == "m_easyFlow") continue;
				var type = f.FieldType;
				if (type == typeof(GameObject)) {
					f.SetValue(script, UI(f.Name, script));
					continue;
				}
				// Lists, strings and abstract component types are left as they are.
				if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract) continue;
				var part = Part(UI(f.Name, script), type);
				f.SetValue(script, part);
				// "btnClose" gives "OnClickClose". A name shorter than three characters gives
				// plain "OnClick".
				var handler = "OnClick" + f.Name.Substring(Math.Min(3, f.Name.Length));
				// The button is wired only if the field starts with "btn" and a matching
				// parameterless handler exists. Otherwise AddHandlerButtons may later make a
				// separate button for that handler.
				if (part is Button button && f.Name.StartsWith("btn") && Handlers(script.GetType()).Contains(handler))
					button.onClick.AddPersistentListener(script, handler);
				// Fields typed as game scripts have their own fields filled in turn; Unity's own
				// components do not.
				if (part is MonoBehaviour && IsScript(type)) Fill(part);
			}
		}

		static void AddHandlerButtons(GameObject root)
		{
			// Includes inactive children. The list is taken once, so buttons added below are not
			// in it.
			var buttons = root.GetComponentsInChildren<Button>(true);
			foreach (var script in root.GetComponentsInChildren<MonoBehaviour>(true).Where(s => IsScript(s.GetType())))
				foreach (var handler in Handlers(script.GetType()))
					if (!buttons.Any(b => Enumerable.Range(0, b.onClick.GetPersistentEventCount())
						.Any(i => b.onClick.GetPersistentTarget(i) == script && b.onClick.GetPersistentMethodName(i) == handler)))
						Btn(handler, script, script, handler);
		}

		static IEnumerable<string> Handlers(Type type)
		{
			// The type must derive from MonoBehaviour. Each level lists only its own methods, and
			// the walk stops before MonoBehaviour.
			for (var t = type; t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name.StartsWith("OnClick") && m.GetParameters().Length == 0) yield return m.Name;
		}

		static IEnumerable<FieldInfo> Fields(Type type)
		{
			// Stopping at MonoBehaviour or Component keeps Unity's own base fields out.
			for (var t = type; t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.IsPublic || f.IsDefined(typeof(SerializeField))) yield return f;
		}

		static void Set(object target, string field, object value)
		{
			// Searches the runtime type. A private field declared in a base class is not found.
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
		}
	}
}
