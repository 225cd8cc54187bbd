// A small working replacement for the LeanTween plugin, written from the scripts' calls: a tween
// moves the value over its time on the player loop (unscaled time with setUseEstimatedTime), ends
// on the target and then calls its onComplete. Ease curves are not modelled: values move linearly.
using System;
using UnityEngine;

public enum LeanTweenType
{
	linear,
	easeInOutSine,
	easeInBack
}

public class LTDescr
{
	internal Tween tween;

	public LTDescr setEase(LeanTweenType easeType)
	{
		return this;
	}

	public LTDescr setOnComplete(Action onComplete)
	{
		tween.onComplete = onComplete;
		return this;
	}

	public LTDescr setUseEstimatedTime(bool useEstimatedTime)
	{
		tween.unscaled = useEstimatedTime;
		return this;
	}
}

public static class LeanTween
{
	public static LTDescr moveLocalX(GameObject gameObject, float to, float time)
	{
		Transform t = gameObject.transform;
		return Start(gameObject, time, () =>
		{
			float from = t.localPosition.x;
			return f => t.localPosition = new Vector3(Tween.Lerp(from, to, f), t.localPosition.y, t.localPosition.z);
		});
	}

	public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
	{
		Transform t = gameObject.transform;
		return Start(gameObject, time, () =>
		{
			float from = t.localPosition.y;
			return f => t.localPosition = new Vector3(t.localPosition.x, Tween.Lerp(from, to, f), t.localPosition.z);
		});
	}

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		Transform t = gameObject.transform;
		return Start(gameObject, time, () =>
		{
			Vector3 from = t.localScale;
			return f => t.localScale = Tween.Lerp(from, to, f);
		});
	}

	static LTDescr Start(GameObject gameObject, float time, Func<Action<float>> begin)
	{
		var tween = new Tween { target = gameObject, duration = time, begin = begin };
		PlayerLoop.AddTween(tween);
		return new LTDescr { tween = tween };
	}
}
