using System.Collections.Generic;
using System.Linq;
using System.Text;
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
		/// <summary>Buttons, toggles and table items that take a touch now, oldest first.</summary>
		public static List<Component> Pressables()
		{
			return Object.FindObjectsOfType<Selectable>().Where(s => !(s is InputField)).Cast<Component>()
				.Concat(Object.FindObjectsOfType<EventTrigger>()).Where(UIInput.CanPress).ToList();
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

		/// <summary>The newest pressable control whose handler, name or label is the given text. The
		/// tutorial's spotlight shows a copy of a control over the control itself: the touch goes
		/// through the copy to the control.</summary>
		public static Component Find(string what)
		{
			var beneath = Object.FindObjectsOfType<Selectable>().Where(c => !OnSpotlight(c)).ToList();
			return Pressables().LastOrDefault(c => (Handler(c) == what || c.name == what || Label(c) == what)
				&& !(OnSpotlight(c) && beneath.Exists(o => o.name == c.name && Handler(o) == Handler(c))));
		}

		static bool OnSpotlight(Component c)
		{
			for (var t = c.transform; t != null; t = t.parent) if (t.name == "SpotlightCanvas") return true;
			return false;
		}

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

		/// <summary>The screen as text: the scene, then every visible text in order, pressable ones in [].</summary>
		public static string Screen()
		{
			var screen = new StringBuilder("== " + Engine.ActiveScene + " ==\n");
			var pressable = new HashSet<Component>(Pressables());
			foreach (var root in Object.FindObjectsOfType<Transform>().Where(t => t.parent == null))
				Draw(root, pressable, screen);
			return screen.ToString();
		}

		static void Draw(Transform t, HashSet<Component> pressable, StringBuilder screen)
		{
			if (!t.gameObject.activeInHierarchy) return;
			var control = t.GetComponents<Component>().FirstOrDefault(pressable.Contains);
			if (control != null) {
				screen.Append('[').Append(Label(control)).Append("]\n");
				return;
			}
			var text = t.GetComponent<Text>();
			if (text != null && text.enabled && text.text != "") screen.Append(Flat(text.text)).Append('\n');
			foreach (Transform child in t) Draw(child, pressable, screen);
		}

		static string Flat(string text) { return text.Replace("\r", "").Replace('\n', ' ').Trim(); }
	}
}
