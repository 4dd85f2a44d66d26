/*
 * Tests the plank-cutting level (level 2). Pressing the cutters spins the blade and plays its
 * sound, and releasing them stops both. Each drag onto the plank snaps the cutters to one cutting
 * pose and, four seconds later, drops the next piece and returns the cutters home. After three
 * cuts the cutters can no longer be dragged and the buttons come down.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class PlankCuttingTests
{
	static void BuildLevel2()
	{
		new GameObject("tk2dCamera").AddComponent<Camera>();
		var cutters = Obj("Cutters", -3.55f, 0.5f);
		cutters.AddComponent<tk2dSprite>();
		cutters.AddComponent<Drag>();
		Add<tk2dSprite>("Blade", -3.55f, 0.5f).transform.parent = cutters.transform;
		Add<AudioSource>("CutterSound");
		Add<Pieces>("WoodPiece");
		Add<tk2dSprite>("Arrow");
		// All three pieces start at (-2, -1), and each cut piece falls to y = -3.
		for (int i = 1; i <= 3; i++) Obj("Piece" + i, -2f, -1f);
		Obj("NextBtn", 3.79f, 4f);
		Obj("BackBtn", -3.79f, 4f);
	}

	/// <summary>
	/// Reading the blade angle twice, 0.5 s apart, shows whether the spin has stopped.
	/// </summary>
	static float Blade() { return GameObject.Find("Blade").transform.eulerAngles.z; }

	[Fact]
	public void CutsThreePlanksAndStopsTheBladeOnAMiss()
	{
		Load(2, BuildLevel2);
		Engine.Press(GameObject.Find("Cutters"));
		Engine.Run(0.05f);
		Assert.NotEqual(0, Blade());
		Assert.True(Get<AudioSource>("CutterSound").isPlaying);
		At(-2.608624f, -0.8655081f, "Arrow");
		Engine.Release();
		Engine.Frame();
		// A miss must leave the blade still: its angle after release stays the same over the next
		// half second.
		float stopped = Blade();
		Engine.Run(0.5f);
		Assert.Equal(stopped, Blade());
		At(-3.547102f, 1.259103f, "Arrow");
		At(-3.55f, 0.5f, "Cutters");

		for (int i = 1; i <= 3; i++)
		{
			Drag("Cutters", -2.6f, -1.4f);
			// Every cut drag ends in the same pose, tilted to about 332.38 degrees, wherever it
			// was dropped.
			At(-4.147947f, -1.114702f, "Cutters");
			Assert.Equal(332.38f, GameObject.Find("Cutters").transform.eulerAngles.z, 2);
			Engine.Run(4);
			At(-2f, -3f, "Piece" + i);
			Assert.False(Get<AudioSource>("CutterSound").isPlaying);
			At(-3.55f, 0.5f, "Cutters");
			Assert.Equal(0, GameObject.Find("Cutters").transform.eulerAngles.z);
			Assert.Equal(10, Get<tk2dSprite>("Cutters").SortingOrder);
			stopped = Blade();
			Engine.Run(0.5f);
			Assert.Equal(stopped, Blade());
			// The cutters keep their Drag after the first two cuts and lose it after the third.
			Assert.Equal(i < 3, Get<Drag>("Cutters") != null);
			if (i < 3) At(-3.547102f, 1.259103f, "Arrow");
			if (i < 3) At(-2f, -1f, "Piece" + (i + 1));
		}
		At(3.79f, 2.01f, "NextBtn");
		At(-3.79f, 2.01f, "BackBtn");
	}
}
