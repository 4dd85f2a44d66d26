// Stand-in for the iTween plug-in: MoveTo, RotateTo and ScaleTo as tweens that run in the engine's
// frames, with delay, time or speed, four ease curves, loops, oncomplete and Stop. Written from
// the game's calls alone.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { linear, easeOutSine, easeOutBounce, easeOutElastic }

	string kind;
	Hashtable args;
	float begin, duration;
	bool running, stopped;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }

	public static void Stop(GameObject target)
	{
		foreach (var tween in Tweens(target)) tween.Halt();
	}

	static iTween[] Tweens(GameObject target)
	{
		return target.components.OfType<iTween>().Where(t => !t.stopped).ToArray();
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (var running in Tweens(target).Where(t => t.kind == kind)) running.Halt();
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.begin = Time.time + Number("delay", args, 0);
	}

	static float Number(string key, Hashtable args, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Halt()
	{
		stopped = true;
		Destroy(this);
	}

	Vector3 Value
	{
		get
		{
			if (kind == "rotate") return transform.localRotation.eulerAngles;
			if (kind == "scale") return transform.localScale;
			return args.ContainsKey("islocal") && (bool)args["islocal"] ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "rotate") transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
			else if (kind == "scale") transform.localScale = value;
			else if (args.ContainsKey("islocal") && (bool)args["islocal"]) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update()
	{
		if (stopped || Time.time < begin) return;
		if (!running)
		{
			running = true;
			from = Value;
			to = args.ContainsKey("position") ? (Vector3)args["position"] : from;
			to = new Vector3(Number("x", args, to.x), Number("y", args, to.y), Number("z", args, to.z));
			duration = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", args, 0) : Number("time", args, 1);
		}
		float t = duration > 0 ? (Time.time - begin) / duration : 1;
		var loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		if (loop == LoopType.loop) t = Mathf.Repeat(t, 1);
		if (loop == LoopType.pingPong) t = 1 - Math.Abs(Mathf.Repeat(t, 2) - 1);
		if (loop == LoopType.none && t >= 1)
		{
			Value = to;
			Halt();
			if (args.ContainsKey("oncomplete"))
				((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage((string)args["oncomplete"]);
			return;
		}
		// With no easetype the stub eases linearly, while the iTween plug-in's default is
		// easeOutExpo.
		float eased = Ease(args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear, t);
		Value = from + (to - from) * eased;
	}

	static float Ease(EaseType ease, float t)
	{
		switch (ease)
		{
			case EaseType.easeOutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeOutElastic:
				return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
			case EaseType.easeOutBounce:
				if (t < 1 / 2.75f) return 7.5625f * t * t;
				if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f;
				return 7.5625f * t * t + 0.984375f;
			default:
				return t;
		}
	}
}
