using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds its scene on an empty engine, as the Unity scene would hold it, drives it
/// with frames and clicks, and reads what the game printed.
/// </summary>
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Prime31.GoogleIAB.ownedSkusSetByTestsOnly.Clear();
		PlayerScript.magnetEnabled = false;
	}

	protected string Log => output.ToString();
	protected void ClearLog() => output.GetStringBuilder().Clear();

	protected static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	protected static GameObject Box(string name, float x = 0, float y = 0, float z = 0, bool trigger = false)
	{
		GameObject go = Obj(name, x, y, z);
		go.AddComponent<BoxCollider>().isTrigger = trigger;
		return go;
	}

	/// <summary>Orthographic, at z -10, looking along z.</summary>
	protected static Camera MainCamera()
	{
		GameObject cam = Obj("Main Camera", 0, 0, -10);
		cam.tag = "MainCamera";
		return cam.AddComponent<Camera>();
	}

	protected static void Aim(GameObject target) => Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);

	protected static void Press(GameObject target)
	{
		Aim(target);
		Input.SetMouseButton(0, true);
		Engine.Step();
	}

	protected static void Release(GameObject target)
	{
		Aim(target);
		Input.SetMouseButton(0, false);
		Engine.Step();
	}

	/// <summary>Press and release over the object, through the main camera.</summary>
	protected static void Click(GameObject target)
	{
		Press(target);
		Release(target);
	}

	protected static void Near(float expected, float actual, float tolerance = 0.01f) =>
		Assert.InRange(actual, expected - tolerance, expected + tolerance);

	protected static void Level(string expected) => Assert.Equal(expected, Application.loadedLevelName);
}
