/*
 * Shared helpers for the tests: load a level with a builder, create named objects at a position,
 * look up components by name, assert positions to two decimals, drag through Program and capture
 * console output. The assembly attribute turns off parallel runs, since every test resets and
 * drives the one static Engine.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
	public static void Load(int level, Action build)
	{
		Engine.Reset();
		// The builder reacts only to the requested level, so loading any other level builds
		// nothing from it.
		Engine.sceneBuilder = n => { if (n == level) build(); };
		Application.LoadLevel(level);
		// The first frame runs before the test starts checking the loaded scene.
		Engine.Frame();
	}

	public static GameObject Obj(string name, float x = 0, float y = 0)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	public static T Add<T>(string name, float x = 0, float y = 0) where T : Component, new()
	{
		return Obj(name, x, y).AddComponent<T>();
	}

	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	/// <summary>
	/// Compares to two decimal places, so 3.794 matches 3.79.
	/// </summary>
	public static void At(float x, float y, Vector3 p)
	{
		Assert.Equal(x, p.x, 2);
		Assert.Equal(y, p.y, 2);
	}

	public static void At(float x, float y, string name) { At(x, y, GameObject.Find(name).transform.position); }

	public static void Drag(string name, float x, float y) { Program.Drag(GameObject.Find(name), new Vector3(x, y, 0)); }

	public static float Alpha(string name) { return Get<tk2dSprite>(name).color.a; }

	public static string Logged(Action play)
	{
		TextWriter was = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		// The finally block puts the console back even when play throws, so later output is not
		// lost.
		try { play(); } finally { Console.SetOut(was); }
		return log.ToString();
	}
}
