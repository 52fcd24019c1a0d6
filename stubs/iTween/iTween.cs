// Stand-in for iTween (global namespace): each call adds a tween component that waits "delay",
// runs linearly over "time" and reports through SendMessage ("onstart", "onupdate", "oncomplete").
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// The stub never reads "easetype", so every tween runs linearly, while iTween eases along the
	/// named curve.
	/// </summary>
	public enum EaseType { linear, easeInBack, easeInCirc, easeInOutExpo, easeInQuint, easeOutBack, easeOutBounce, easeOutCirc, easeOutCubic, easeOutElastic }

	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate, Shake, Color, Value }

	Kind kind;
	Hashtable args;
	bool isFrom, local, started, backwards;
	float delay, duration, elapsed;
	LoopType loopType;
	Vector3 startVector, endVector;
	float startValue, endValue;
	Graphic[] graphics;
	Color[] startColors;
	Color endColor;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Move, false);
	public static void MoveFrom(GameObject target, Hashtable args) => Launch(target, args, Kind.Move, true);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale, false);
	public static void ScaleFrom(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale, true);
	/// <summary>
	/// Rotate and Shake have no case in Begin or Step here, so RotateBy, ShakeRotation and
	/// ShakeScale only wait and fire callbacks; iTween rotates and shakes the object.
	/// </summary>
	public static void RotateBy(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate, false);
	public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, args, Kind.Shake, false);
	public static void ShakeScale(GameObject target, Vector3 amount, float time) => Launch(target, Hash("amount", amount, "time", time), Kind.Shake, false);
	public static void ColorTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Color, false);
	public static void ValueTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Value, false);

	static void Launch(GameObject target, Hashtable args, Kind kind, bool isFrom)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.isFrom = isFrom;
		tween.args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
		tween.duration = tween.Number("time", 1f);
		tween.delay = tween.Number("delay", 0f);
		tween.local = tween.args["islocal"] is bool b && b;
		tween.loopType = tween.args["looptype"] is LoopType l ? l : LoopType.none;
		if (isFrom)
		{
			tween.endVector = tween.Current();
			tween.startVector = tween.Goal(tween.endVector);
			tween.Apply(tween.startVector);
		}
	}

	float Number(string key, float fallback) => args[key] == null ? fallback : Convert.ToSingle(args[key]);

	Vector3 Current() => kind == Kind.Move ? (local ? transform.localPosition : transform.position) : transform.localScale;

	Vector3 Goal(Vector3 from)
	{
		if (args[kind == Kind.Move ? "position" : "scale"] is Vector3 whole)
			return whole;
		return new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
	}

	void Apply(Vector3 value)
	{
		if (kind == Kind.Scale)
			transform.localScale = value;
		else if (local)
			transform.localPosition = value;
		else
			transform.position = value;
	}

	void Begin()
	{
		Send("onstart", "onstarttarget", args["onstartparams"]);
		switch (kind)
		{
			case Kind.Move:
			case Kind.Scale:
				if (!isFrom)
				{
					startVector = Current();
					endVector = Goal(startVector);
				}
				break;
			case Kind.Color:
				graphics = GetComponentsInChildren<Graphic>();
				startColors = Array.ConvertAll(graphics, g => g.color);
				endColor = args["color"] is Color c ? c : Color.white;
				break;
			case Kind.Value:
				startValue = Number("from", 0f);
				endValue = Number("to", 0f);
				break;
		}
	}

	void Step(float t)
	{
		switch (kind)
		{
			case Kind.Move:
			case Kind.Scale:
				Apply(Vector3.Lerp(startVector, endVector, t));
				break;
			case Kind.Color:
				for (int i = 0; i < graphics.Length; i++)
					if (graphics[i] != null)
						graphics[i].color = Color.Lerp(startColors[i], endColor, t);
				break;
			case Kind.Value:
				Send("onupdate", "onupdatetarget", Mathf.Lerp(startValue, endValue, t));
				break;
		}
	}

	void Send(string key, string targetKey, object value)
	{
		if (!(args[key] is string method))
			return;
		var target = args[targetKey] as GameObject ?? gameObject;
		if (target != null)
			target.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
	}

	void Update()
	{
		if (delay > 0f)
		{
			delay -= Time.deltaTime;
			return;
		}
		if (!started)
		{
			started = true;
			Begin();
		}
		elapsed += Time.deltaTime;
		float progress = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
		Step(backwards ? 1f - progress : progress);
		if (progress < 1f)
			return;
		if (loopType == LoopType.none)
		{
			Send("oncomplete", "oncompletetarget", args["oncompleteparams"]);
			Destroy(this);
			return;
		}
		elapsed = 0f;
		if (loopType == LoopType.pingPong)
			backwards = !backwards;
	}
}
