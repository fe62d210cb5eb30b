// Stand-in of the iTween tween library, written from its callers in this project, not from the
// library's source. Each call adds to the object an iTween component that runs on Time.deltaTime:
// it waits "delay", then moves linearly over "time" (default 1 s), or distance / "speed", ends on
// the exact end value, sends "oncomplete" to "oncompletetarget" (default the object) and goes.
// The ease types are accepted and ignored. A new tween of a kind ends the running one of that kind.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInCubic, easeOutExpo, easeInOutSine, easeOutSine, easeInBounce, easeOutBounce, easeOutQuint }

	string kind;
	Hashtable args;
	float delay, time, elapsed;
	Func<Action<float>> begin;
	Action<float> step;

	/// <summary>Keys match whatever their case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		if (args.Contains("path"))
			Path(target, args, (Vector3[])args["path"]);
		else
			Vector(target, args, "move", a => With(a, args));
	}

	public static void MoveFrom(GameObject target, Hashtable args) => From(target, args, "move");
	public static void MoveAdd(GameObject target, Hashtable args) => Vector(target, args, "move", a => a + With(Vector3.zero, args));
	public static void ScaleTo(GameObject target, Hashtable args) => Vector(target, args, "scale", a => With(a, args));
	public static void ScaleFrom(GameObject target, Hashtable args) => From(target, args, "scale");
	public static void RotateTo(GameObject target, Hashtable args) => Vector(target, args, "rotate", a => With(a, args));

	/// <summary>Turns the object to face "looktarget".</summary>
	public static void LookTo(GameObject target, Hashtable args)
	{
		Vector(target, args, "rotate", a =>
		{
			Vector3 d = (Vector3)args["looktarget"] - target.transform.position;
			float flat = (float)Math.Sqrt(d.x * d.x + d.z * d.z);
			return new Vector3((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		});
	}

	/// <summary>Out and back to the scale it had.</summary>
	public static void PunchScale(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Add(target, args, "punch").begin = () =>
		{
			Vector3 from = t.localScale, amount = With(Vector3.zero, args);
			return p => t.localScale = p >= 1 ? from : from + amount * (float)Math.Sin(Math.PI * p);
		};
	}

	public static void FadeTo(GameObject target, Hashtable args) => Fade(target, args, false);
	public static void FadeFrom(GameObject target, Hashtable args) => Fade(target, args, true);

	/// <summary>Each frame sends "onupdate" to "onupdatetarget" with the value.</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		GameObject receiver = args["onupdatetarget"] as GameObject ?? target;
		string method = (string)args["onupdate"];
		Add(target, args, "value " + method).begin = () =>
		{
			float from = Number(args, "from", 0), to = Number(args, "to", 0);
			return p => receiver.SendMessage(method, Lerp(from, to, p));
		};
	}

	/// <summary>Ends every tween of the object at once.</summary>
	public static void Stop(GameObject target) => End(target, t => true);

	static void End(GameObject target, Func<iTween, bool> which)
	{
		foreach (iTween tween in target.components.OfType<iTween>().Where(which).ToList())
		{
			tween.removed = true;
			target.components.Remove(tween);
		}
	}

	static iTween Add(GameObject target, Hashtable args, string kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number(args, "delay", 0);
		tween.time = Number(args, "time", 1);
		if (tween.delay <= 0)
			EndRunning(target, kind);
		return tween;
	}

	/// <summary>A new tween of a kind ends the running one before it moves again; a punch first goes back to its scale.</summary>
	static void EndRunning(GameObject target, string kind)
	{
		foreach (iTween running in target.components.OfType<iTween>().Where(t => t.kind == kind && t.step != null).ToList())
		{
			if (kind == "punch")
				running.step(1);
			End(target, t => t == running);
		}
	}

	static void Vector(GameObject target, Hashtable args, string kind, Func<Vector3, Vector3> end)
	{
		bool local = args.Contains("islocal") && (bool)args["islocal"];
		Transform t = target.transform;
		iTween tween = Add(target, args, kind);
		tween.begin = () =>
		{
			Vector3 a = Get(t, kind, local), b = end(a);
			if (args.Contains("speed"))
				tween.time = Vector3.Distance(a, b) / Number(args, "speed", 1);
			return p => Set(t, kind, local, p >= 1 ? b : a + (b - a) * p);
		};
	}

	/// <summary>Puts the object at the given values at once and tweens it back to where it was.</summary>
	static void From(GameObject target, Hashtable args, string kind)
	{
		bool local = args.Contains("islocal") && (bool)args["islocal"];
		Vector3 back = Get(target.transform, kind, local);
		Set(target.transform, kind, local, With(back, args));
		Vector(target, args, kind, a => back);
	}

	/// <summary>Walks from where the object is through each node in turn, at an even pace.</summary>
	static void Path(GameObject target, Hashtable args, Vector3[] nodes)
	{
		Transform t = target.transform;
		iTween tween = Add(target, args, "move");
		tween.begin = () =>
		{
			Vector3[] points = new[] { t.position }.Concat(nodes).ToArray();
			float length = 0;
			for (int i = 1; i < points.Length; i++)
				length += Vector3.Distance(points[i - 1], points[i]);
			if (args.Contains("speed"))
				tween.time = length / Number(args, "speed", 1);
			return p =>
			{
				float left = p * length;
				for (int i = 1; i < points.Length; i++)
				{
					float leg = Vector3.Distance(points[i - 1], points[i]);
					if (p < 1 && left < leg)
					{
						t.position = points[i - 1] + (points[i] - points[i - 1]) * (left / leg);
						return;
					}
					left -= leg;
				}
				t.position = points[points.Length - 1];
			};
		};
	}

	/// <summary>The alpha ("alpha" or "a") of every Renderer's material and every TextMesh of the object and its children.</summary>
	static void Fade(GameObject target, Hashtable args, bool from)
	{
		var get = new List<Func<float>>();
		var set = new List<Action<float>>();
		foreach (Renderer r in target.GetComponentsInChildren<Renderer>())
		{
			get.Add(() => r.material.color.a);
			set.Add(a => r.material.color.a = a);
		}
		foreach (TextMesh m in target.GetComponentsInChildren<TextMesh>())
		{
			get.Add(() => m.color.a);
			set.Add(a => m.color.a = a);
		}
		float given = Number(args, "alpha", Number(args, "a", 0));
		float[] back = get.Select(g => g()).ToArray();
		if (from)
			set.ForEach(s => s(given));
		Add(target, args, "fade").begin = () =>
		{
			float[] a = get.Select(g => g()).ToArray();
			return p =>
			{
				for (int i = 0; i < set.Count; i++)
					set[i](Lerp(a[i], from ? back[i] : given, p));
			};
		};
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (step == null)
		{
			if (elapsed < delay)
				return;
			EndRunning(gameObject, kind);
			step = begin();
		}
		float p = time <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / time);
		step(p);
		if (p < 1)
			return;
		End(gameObject, other => other == this);
		if (args.Contains("oncomplete"))
			(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage((string)args["oncomplete"]);
	}

	static Vector3 Get(Transform t, string kind, bool local) =>
		kind == "scale" ? t.localScale : kind == "rotate" ? t.eulerAngles : local ? t.localPosition : t.position;

	static void Set(Transform t, string kind, bool local, Vector3 v)
	{
		if (kind == "scale")
			t.localScale = v;
		else if (kind == "rotate")
			t.rotation = Quaternion.Euler(v);
		else if (local)
			t.localPosition = v;
		else
			t.position = v;
	}

	static Vector3 With(Vector3 v, Hashtable args) =>
		new Vector3(Number(args, "x", v.x), Number(args, "y", v.y), Number(args, "z", v.z));

	static float Number(Hashtable args, string key, float otherwise) => args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;

	static float Lerp(float a, float b, float p) => p >= 1 ? b : a + (b - a) * p;
}

/// <summary>Stand-in of iTween's path component: a named list of nodes placed in the scene.</summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	public static Vector3[] GetPath(string requestedName) =>
		Engine.scene.SelectMany(g => g.components.OfType<iTweenPath>()).First(p => p.pathName == requestedName).nodes.ToArray();
}
