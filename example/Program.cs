// The start: does the engine's part for the tree-cutting level (level 1). It builds the objects
// that the level's scripts find, then plays the commands read from standard input.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Creates the objects under the names the level's scripts look up. CuttingTree carries Cutting
	/// and is the target of both buttons.
	/// </summary>
	public static void BuildLevel1()
	{
		// The camera sits at x 0 and y 0, so Engine.PointerTo turns a world point into screen
		// pixels as 100 times its x and y.
		new GameObject("tk2dCamera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		var cutter = new GameObject("Cutter");
		cutter.transform.position = new Vector3(-3.39f, 0.1f, 0);
		cutter.AddComponent<tk2dSprite>();
		cutter.AddComponent<AudioSource>();
		cutter.AddComponent<Drag>();
		var cuttingTree = new GameObject("CuttingTree");
		cuttingTree.AddComponent<Cutting>();
		new GameObject("Arrow").AddComponent<tk2dSprite>().transform.position = new Vector3(-3.39f, 0.87f, 0);
		new GameObject("Tree1").transform.position = new Vector3(0.6f, -0.9f, 0);
		new GameObject("Tree2").transform.position = new Vector3(2.7f, 0.2f, 0);
		new GameObject("Tree3").transform.position = new Vector3(-0.9f, 0.3f, 0);
		// tk2dButton requires a BoxCollider, which AddComponent adds, and Engine.Press sends
		// OnMouseDown only to objects that have one.
		Button("NextBtn", 3.79f, cuttingTree, "nextScene");
		Button("BackBtn", -3.79f, cuttingTree, "backScene");
	}

	static void Button(string name, float x, GameObject target, string message)
	{
		var button = new GameObject(name).AddComponent<tk2dButton>();
		button.transform.position = new Vector3(x, 4f, 0);
		button.targetObject = target;
		button.messageName = message;
	}

	public static void Main()
	{
		int asked = 1;
		// Loading level 1 builds it. Any other level number is only recorded, and that ends the
		// command loop below, so the example never leaves level 1.
		Engine.sceneBuilder = level => { if (level == 1) BuildLevel1(); else asked = level; };
		Application.LoadLevel(1);
		// One frame runs before the first command, so every new behaviour has had its Start.
		Engine.Frame();
		string line;
		while (asked == 1 && (line = Console.ReadLine()) != null)
		{
			// Commands are "wait seconds", "click Name" and "drag Name x y", and blank lines are
			// skipped; an unknown command with a known name only prints the status.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			Console.WriteLine("> " + line);
			GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
			// "wait 0.5" runs Math.Round(30) = 30 frames of 1/60 s. wait is tested before the name
			// check because its second word is a number, not a name.
			if (words[0] == "wait") Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
			else if (target == null) Console.WriteLine("nothing named " + (words.Length > 1 ? words[1] : "") + " here");
			else if (words[0] == "click") Click(target);
			else if (words[0] == "drag") Drag(target, new Vector3(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture), 0));
			// Loading another level has removed this level's objects, so the status line, which
			// finds Cutter, must not run.
			if (asked != 1) break;
			GameManager g = GameManager.Instance;
			Console.WriteLine("Cutter at " + GameObject.Find("Cutter").transform.position + ", tree1 " + g.tree1 + ", tree2 " + g.tree2 + ", tree3 " + g.tree3);
		}
		if (asked != 1) Console.WriteLine("level " + asked + " asked for");
	}

	public static void Click(GameObject target)
	{
		// The frame between press and release gives Start, Update and OnMouseDrag a turn while the
		// button is held. The frame after it lets Update and coroutines act on what OnMouseUp
		// started and clears pending destroys.
		Engine.Press(target);
		Engine.Frame();
		Engine.Release();
		Engine.Frame();
	}

	public static void Drag(GameObject target, Vector3 to)
	{
		Vector3 from = target.transform.position;
		Engine.Press(target);
		// Ten even steps, each followed by a frame, so OnMouseDrag sees every pointer position.
		// From (-3.39, 0.1) to (0.6, -0.9), the first step puts the pointer at (-2.991, 0).
		for (int i = 1; i <= 10; i++)
		{
			Engine.PointerTo(from + (to - from) * (i / 10f));
			Engine.Frame();
		}
		Engine.Release();
		Engine.Frame();
	}
}
