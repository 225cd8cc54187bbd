// A small working replacement for the iTween plugin, written from the scripts' calls and the keys
// they pass. Tweens run on the player loop in scaled time; onupdate gets the current value and
// oncomplete its params, both sent by name through SendMessage. Ease curves are not modelled.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		linear
	}

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 to = (Vector3)args["scale"];
		Start(target, args, () =>
		{
			Vector3 from = t.localScale;
			return f => t.localScale = Tween.Lerp(from, to, f);
		});
	}

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 to = t.localScale;
		Vector3 from = (Vector3)args["scale"];
		t.localScale = from;
		Start(target, args, () => f => t.localScale = Tween.Lerp(from, to, f));
	}

	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		bool local = args.ContainsKey("islocal") && (bool)args["islocal"];
		Vector3 to = local ? t.localPosition : t.position;
		Vector3 from = new Vector3(Number(args, "x", to.x), Number(args, "y", to.y), Number(args, "z", to.z));
		Action<Vector3> set = v => { if (local) t.localPosition = v; else t.position = v; };
		set(from);
		Start(target, args, () => f => set(Tween.Lerp(from, to, f)));
	}

	/// <summary>Turns the object by the given number of full turns around each axis.</summary>
	public static void RotateBy(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 by = new Vector3(Number(args, "x", 0), Number(args, "y", 0), Number(args, "z", 0)) * 360;
		Start(target, args, () =>
		{
			Vector3 from = t.localEulerAngles;
			return f => t.localEulerAngles = Tween.Lerp(from, from + by, f);
		});
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		float from = Number(args, "from", 0), to = Number(args, "to", 0);
		GameObject updateTarget = (args["onupdatetarget"] as GameObject) ?? target;
		string onUpdate = args["onupdate"] as string;
		Start(target, args, () => f =>
		{
			if (onUpdate != null) updateTarget.SendMessage(onUpdate, Tween.Lerp(from, to, f));
		});
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static void Start(GameObject target, Hashtable args, Func<Action<float>> begin)
	{
		var tween = new Tween { target = target, duration = Number(args, "time", 1), delay = Number(args, "delay", 0), begin = begin };
		string onComplete = args["oncomplete"] as string;
		if (onComplete != null)
		{
			GameObject completeTarget = (args["oncompletetarget"] as GameObject) ?? target;
			object completeParams = args["oncompleteparams"];
			tween.onComplete = () => completeTarget.SendMessage(onComplete, completeParams);
		}
		PlayerLoop.AddTween(tween);
	}
}
