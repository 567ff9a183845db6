// Stands in for the GoKit tween plug-in: the Transform tweens that the scripts call, each moving its transform
// over its duration of game time and ending exactly on the target, run frame by frame by a Go script on an
// object named GoKit, which is kept across levels and made again when it is gone.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Go : MonoBehaviour
{
	static Go runner;
	List<GoTween> tweens = new List<GoTween>();

	internal static void AddTween(GoTween tween)
	{
		if (runner == null)
		{
			runner = new GameObject("GoKit").AddComponent<Go>();
			DontDestroyOnLoad(runner.gameObject);
		}
		runner.tweens.Add(tween);
	}

	void Update()
	{
		foreach (GoTween tween in tweens.ToArray())
		{
			if (tween.Step(Time.deltaTime))
			{
				tweens.Remove(tween);
			}
		}
	}
}

class GoTween
{
	float duration;
	float elapsed;
	Vector3 start;
	Vector3 end;
	Action<Vector3> set;

	public GoTween(float duration, Vector3 start, Vector3 end, Action<Vector3> set)
	{
		this.duration = duration;
		this.start = start;
		this.end = end;
		this.set = set;
	}

	// Moves one frame on; true once it has ended.
	public bool Step(float deltaTime)
	{
		elapsed += deltaTime;
		bool done = elapsed >= duration;
		set(done ? end : start + (end - start) * (elapsed / duration));
		return done;
	}
}

public static class GoKitTweens
{
	public static void positionTo(this Transform self, float duration, Vector3 endValue, bool isRelative = false)
	{
		Tween(duration, self.position, endValue, isRelative, v => self.position = v);
	}

	public static void localPositionTo(this Transform self, float duration, Vector3 endValue, bool isRelative = false)
	{
		Tween(duration, self.localPosition, endValue, isRelative, v => self.localPosition = v);
	}

	public static void scaleTo(this Transform self, float duration, Vector3 endValue, bool isRelative = false)
	{
		Tween(duration, self.localScale, endValue, isRelative, v => self.localScale = v);
	}

	public static void eulerAnglesTo(this Transform self, float duration, Vector3 endValue, bool isRelative = false)
	{
		Tween(duration, self.eulerAngles, endValue, isRelative, v => self.eulerAngles = v);
	}

	static void Tween(float duration, Vector3 start, Vector3 endValue, bool isRelative, Action<Vector3> set)
	{
		Go.AddTween(new GoTween(duration, start, isRelative ? start + endValue : endValue, set));
	}
}
