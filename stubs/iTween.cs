// Stand-in for the iTween tween library, written from the game's calls: MoveTo, MoveBy, RotateBy and
// ScaleFrom with a Hash of x, y, z, time (default 1 s), delay and easetype. Each tween is a component
// that the engine steps frame by frame and that ends exactly on its target; a new tween of the same
// kind (move, rotate or scale) on an object replaces the one running there.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutBack,
		easeInOutBounce
	}

	string kind;
	Hashtable args;
	float elapsed;
	bool begun;
	Vector3 from, to;
	Quaternion startRotation;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "moveto", args);

	public static void MoveBy(GameObject target, Hashtable args) => Launch(target, "moveby", args);

	/// <summary>The amounts are whole turns.</summary>
	public static void RotateBy(GameObject target, Hashtable args) => Launch(target, "rotateby", args);

	/// <summary>Sets the given scale now and grows back to the current one.</summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		var tween = Launch(target, "scalefrom", args);
		tween.to = target.transform.localScale;
		tween.from = tween.Given(tween.to);
		target.transform.localScale = tween.from;
		tween.begun = true;
	}

	static iTween Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (var running in target.GetComponents<iTween>())
			if (running.kind.Substring(0, 4) == kind.Substring(0, 4))
				Destroy(running);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		return tween;
	}

	float Arg(string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

	Vector3 Given(Vector3 fallback) => new Vector3(Arg("x", fallback.x), Arg("y", fallback.y), Arg("z", fallback.z));

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Arg("delay", 0), time = Arg("time", 1);
		if (elapsed < delay)
			return;
		if (!begun)
		{
			begun = true;
			from = kind == "rotateby" ? Vector3.zero : transform.position;
			startRotation = transform.rotation;
			to = kind == "moveto" ? Given(from) : from + Given(Vector3.zero) * (kind == "rotateby" ? 360 : 1);
		}
		float t = Math.Min((elapsed - delay) / time, 1);
		Apply(t >= 1 ? to : from + (to - from) * Ease(t));
		if (t >= 1)
			Destroy(this);
	}

	void Apply(Vector3 value)
	{
		if (kind == "rotateby")
			transform.rotation = startRotation * Quaternion.Euler(value.x, value.y, value.z);
		else if (kind == "scalefrom")
			transform.localScale = value;
		else
			transform.position = value;
	}

	float Ease(float t)
	{
		var ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		if (ease == EaseType.easeOutBack)
		{
			const float s = 1.70158f;
			t -= 1;
			return t * t * ((s + 1) * t + s) + 1;
		}
		if (ease == EaseType.easeInOutBounce)
			return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
		return t;
	}

	static float Bounce(float t)
	{
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
