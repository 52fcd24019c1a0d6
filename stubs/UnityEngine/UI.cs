// Stand-in for the Unity engine: uGUI (UnityEngine.UI), UnityEvents, the event system and scene
// management. Nothing is drawn; a press is sent by Engine-side input (see UIInput.Press).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	/// <summary>A listener saved with the scene or prefab: a method on a target, with an optional fixed argument.</summary>
	[Serializable]
	public class PersistentCall
	{
		public Object target;
		public string methodName;
		public Object objectArgument;
		public int intArgument;
		public bool hasIntArgument;

		internal void Invoke(object dynamicArgument)
		{
			if (target == null) return;
			var m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.First(x => x.Name == methodName && x.GetParameters().Length <= 1);
			object arg = hasIntArgument ? intArgument : objectArgument != null ? objectArgument : dynamicArgument;
			m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
		}
	}

	[Serializable]
	public abstract class UnityEventBase
	{
		[SerializeField] List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();

		/// <summary>Wires the event as a scene or prefab would; kept when the object is cloned.</summary>
		public void AddPersistentListener(Object target, string methodName, Object argument = null)
		{
			m_PersistentCalls.Add(new PersistentCall { target = target, methodName = methodName, objectArgument = argument });
		}
		public void AddPersistentListener(Object target, string methodName, int argument)
		{
			m_PersistentCalls.Add(new PersistentCall { target = target, methodName = methodName, intArgument = argument, hasIntArgument = true });
		}
		public int GetPersistentEventCount() { return m_PersistentCalls.Count; }
		public Object GetPersistentTarget(int index) { return m_PersistentCalls[index].target; }
		public string GetPersistentMethodName(int index) { return m_PersistentCalls[index].methodName; }
		protected void InvokePersistent(object argument)
		{
			foreach (var call in m_PersistentCalls.ToList()) call.Invoke(argument);
		}
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		[NonSerialized] List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void Invoke()
		{
			InvokePersistent(null);
			foreach (var call in listeners.ToList()) call();
		}
	}

	[Serializable]
	public abstract class UnityEvent<T0> : UnityEventBase
	{
		[NonSerialized] List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
		public void Invoke(T0 arg0)
		{
			InvokePersistent(arg0);
			foreach (var call in listeners.ToList()) call(arg0);
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour
	{
		public virtual bool IsActive() { return isActiveAndEnabled; }
	}

	/// <summary>Only the pointer-exit trigger the game's table items use.</summary>
	public class EventTrigger : MonoBehaviour
	{
		[SerializeField] UnityEvent m_PointerExit = new UnityEvent();
		public UnityEvent pointerExit { get { return m_PointerExit; } }
		public void OnPointerExit() { m_PointerExit.Invoke(); }
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;

	public class Graphic : UIBehaviour
	{
		[SerializeField] Color m_Color = Color.white;
		public virtual Color color { get { return m_Color; } set { m_Color = value; } }
		public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
	}
	public class MaskableGraphic : Graphic { }

	public class Image : MaskableGraphic
	{
		[SerializeField] Sprite m_Sprite;
		[SerializeField] float m_FillAmount = 1f;
		public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
		public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
	}

	public class RawImage : MaskableGraphic
	{
		[SerializeField] Texture m_Texture;
		public Texture texture { get { return m_Texture; } set { m_Texture = value; } }
	}

	public class Text : MaskableGraphic
	{
		[SerializeField] string m_Text = string.Empty;
		public virtual string text { get { return m_Text; } set { m_Text = value ?? string.Empty; } }
	}

	public class Selectable : UIBehaviour { }

	public class Button : Selectable
	{
		[Serializable] public class ButtonClickedEvent : UnityEvent { }
		[SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
		public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }
	}

	public class Toggle : Selectable
	{
		[Serializable] public class ToggleEvent : UnityEvent<bool> { }
		[SerializeField] bool m_IsOn;
		[SerializeField] ToggleEvent m_OnValueChanged = new ToggleEvent();
		public ToggleEvent onValueChanged { get { return m_OnValueChanged; } }
		public bool isOn
		{
			get { return m_IsOn; }
			set
			{
				if (m_IsOn == value) return;
				m_IsOn = value;
				m_OnValueChanged.Invoke(value);
			}
		}
	}

	public class InputField : Selectable
	{
		[SerializeField] string m_Text = string.Empty;
		public string text { get { return m_Text; } set { m_Text = value ?? string.Empty; } }
	}

	public class GraphicRaycaster : UIBehaviour { }
	public abstract class BaseMeshEffect : UIBehaviour { }
	public abstract class LayoutGroup : UIBehaviour { }
	public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
	{
		/// <summary>
		/// Only stored: no child is laid out, unlike Unity's layout groups, which size and place
		/// their children.
		/// </summary>
		public float spacing { get; set; }
	}
	public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
	public class GridLayoutGroup : LayoutGroup
	{
		/// <summary>
		/// Only stored: the grid arranges no children, unlike Unity, which places each child in a
		/// cell of this size.
		/// </summary>
		public Vector2 cellSize { get; set; }
	}

	/// <summary>The player's touches. A press reaches a button only when it is active, enabled, its own
	/// picture (if it has one) is on and it is not under a canvas whose GraphicRaycaster is turned
	/// off, as in Unity's event system.</summary>
	public static class UIInput
	{
		public static bool CanPress(Component target)
		{
			if (!(target is Behaviour b) || !b.isActiveAndEnabled) return false;
			var picture = target.GetComponent<Graphic>();
			if (picture != null && !picture.enabled) return false;
			for (var t = target.transform; t != null; t = t.parent)
			{
				var raycaster = t.GetComponent<GraphicRaycaster>();
				if (raycaster != null && !raycaster.enabled) return false;
			}
			return true;
		}

		public static bool Press(Component target)
		{
			if (!CanPress(target)) return false;
			try
			{
				if (target is Button button) button.onClick?.Invoke();
				else if (target is Toggle toggle) toggle.isOn = !toggle.isOn;
				else if (target is EventTrigger trigger) trigger.OnPointerExit();
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			catch (Exception e) { Debug.LogException(e); }
			return true;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName, null); }
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			var op = new SceneOperation();
			Engine.RequestScene(sceneName, op);
			return op;
		}
	}
}
