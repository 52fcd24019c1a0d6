using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Start
{
	/// <summary>
	/// The player's side of the screen: what it shows, as text, and touches on what can be pressed.
	/// </summary>
	public static class Player
	{
		/// <summary>Buttons, toggles and table items that take a touch now, oldest first. An open dialog's
		/// full-screen background takes every touch outside the newest dialog.</summary>
		public static List<Component> Pressables()
		{
			var dialog = Object.FindObjectsOfType<DefaultDialog>().LastOrDefault();
			return Object.FindObjectsOfType<Selectable>().Where(s => !(s is InputField)).Cast<Component>()
				.Concat(Object.FindObjectsOfType<EventTrigger>()).Where(UIInput.CanPress)
				.Where(c => dialog == null || Under(c.transform, t => t == dialog.transform)).ToList();
		}

		/// <summary>What the player reads on a control: its texts, else its pictures, else its handler.</summary>
		public static string Label(Component control)
		{
			if (control is EventTrigger) control = control.transform.parent;
			var texts = string.Join(" / ", control.GetComponentsInChildren<Text>().Where(t => t.enabled && t.text != "").Select(t => Flat(t.text)));
			if (texts != "") return texts;
			var pictures = string.Join(" / ", control.GetComponentsInChildren<Image>().Where(i => i.enabled && i.sprite != null).Select(i => i.sprite.name));
			return pictures != "" ? pictures : Handler(control);
		}

		/// <summary>The method the control calls, as the scene wired it.</summary>
		public static string Handler(Component control)
		{
			var e = control is Button b ? (UnityEngine.Events.UnityEventBase)b.onClick : control is Toggle t ? t.onValueChanged
				: control is EventTrigger trigger ? trigger.pointerExit : null;
			return e != null && e.GetPersistentEventCount() > 0 ? e.GetPersistentMethodName(0) : control.name;
		}

		/// <summary>The newest pressable control whose handler, name or label is the given text; with
		/// " #N" after the text, the Nth of them in the screen's order. The tutorial's spotlight shows
		/// a copy of a control over the control itself: the touch goes through the copy to the control.</summary>
		public static Component Find(string what)
		{
			var number = Regex.Match(what, @"^(.*) #(\d+)$");
			if (number.Success) what = number.Groups[1].Value;
			var found = (number.Success ? Shown() : Pressables()).Where(c => Handler(c) == what || c.name == what || Label(c) == what).ToList();
			var control = number.Success ? found.ElementAtOrDefault(int.Parse(number.Groups[2].Value) - 1) : found.LastOrDefault();
			return control == null ? null : Through(control);
		}

		/// <summary>Where a touch on the control lands: for a control in a spotlight's copy ("X(Clone)"
		/// over X), the same control in X, or nothing when that can't take it; else the control.</summary>
		static Component Through(Component control)
		{
			var path = "";
			for (var t = control.transform; t.parent != null; t = t.parent) {
				if (t.parent.name != "SpotlightCanvas") { path = "/" + t.name + path; continue; }
				var original = t.name.EndsWith("(Clone)") ? GameObject.Find(t.name.Substring(0, t.name.Length - "(Clone)".Length)) : null;
				if (original == null) return control;
				path = original.name + path;
				return Pressables().FirstOrDefault(c => c.GetType() == control.GetType() && Handler(c) == Handler(control)
					&& !OnSpotlight(c) && ("/" + Path(c.transform)).EndsWith("/" + path));
			}
			return control;
		}

		static string Path(Transform t) { return t.parent == null ? t.name : Path(t.parent) + "/" + t.name; }

		static bool OnSpotlight(Component c) { return Under(c.transform, t => t.name == "SpotlightCanvas"); }

		static bool Under(Transform t, System.Func<Transform, bool> root)
		{
			for (; t != null; t = t.parent) if (root(t)) return true;
			return false;
		}

		/// <summary>The pressable controls the screen shows, in its order.</summary>
		static List<Component> Shown() { return Lines().OfType<Component>().ToList(); }

		public static bool Tap(string what)
		{
			var control = Find(what);
			return control != null && UIInput.Press(control);
		}

		/// <summary>Types into the newest input field on screen.</summary>
		public static bool Type(string text)
		{
			var field = Object.FindObjectsOfType<InputField>().LastOrDefault();
			if (field == null) return false;
			field.text = text;
			return true;
		}

		/// <summary>The screen as text: the scene, then every visible text and input field ({ }) in
		/// order, pressable ones in [], with " #N" where several share a label.</summary>
		public static string Screen()
		{
			var lines = Lines();
			var labels = new Dictionary<Component, string>();
			foreach (var same in lines.OfType<Component>().GroupBy(Label))
				foreach (var (control, i) in same.Select((c, i) => (c, i)))
					labels[control] = same.Count() > 1 ? same.Key + " #" + (i + 1) : same.Key;
			return "== " + Engine.ActiveScene + " ==\n" + string.Concat(lines.Select(l => (l is Component c ? "[" + labels[c] + "]" : l) + "\n"));
		}

		/// <summary>What the screen shows, in order: pressable controls (a control inside one is not
		/// shown) and texts.</summary>
		static List<object> Lines()
		{
			var pressable = new HashSet<Component>(Pressables());
			var lines = new List<object>();
			foreach (var root in Object.FindObjectsOfType<Transform>().Where(t => t.parent == null))
				Draw(root, pressable, lines);
			return lines;
		}

		static void Draw(Transform t, HashSet<Component> pressable, List<object> lines)
		{
			if (!t.gameObject.activeInHierarchy) return;
			var control = t.GetComponents<Component>().FirstOrDefault(pressable.Contains);
			if (control != null) {
				lines.Add(control);
				return;
			}
			var text = t.GetComponent<Text>();
			if (text != null && text.enabled && text.text != "") lines.Add(Flat(text.text));
			var field = t.GetComponent<InputField>();
			if (field != null) lines.Add("{" + Flat(field.text) + "}");
			foreach (Transform child in t) Draw(child, pressable, lines);
		}

		static string Flat(string text) { return text.Replace("\r", "").Replace('\n', ' ').Trim(); }
	}
}
