/*
 * Tests the house-building level (level 5). The sixteen wall pieces are dragged onto hidden
 * outlines, and dropping a piece near its outline snaps it into place. The saw and hammer are used
 * in a set order and flag progress in GameManager. The test finishes by checking that the Next and
 * Back buttons slide down only after the last tool step.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class HouseBuildingTests
{
	/// <summary>
	/// The index of each name fixes both its outline x (-3 + 0.4i) and the x of its draggable copy.
	/// </summary>
	static readonly string[] outlines = { "LeftWall", "BackWall", "RightWall", "BackWallTop", "WallRoof", "Wall2Roof", "FrontWall", "FrontTop",
		"FrontRoof", "SideRoof", "Window", "SideWindow", "Door", "Border1", "Border2", "Border3" };

	static void BuildLevel5()
	{
		new GameObject("tk2dCamera").AddComponent<Camera>();
		Add<GamePlay>("GamePlay");
		Add<tk2dSprite>("Arrow");
		Add<ParticleSystem>("TaskParticle");
		Add<AudioSource>("TaskSound");
		Add<tk2dSprite>("LeftUp");
		Obj("NextBtn", 3.79f, 4f);
		Obj("BackBtn", -3.79f, 4f);
		Add<tk2dSprite>("Saw", -3.4f, 1.2f).gameObject.AddComponent<Drag>();
		Add<tk2dSprite>("Hammer", -3.5f, 1.9f).gameObject.AddComponent<Drag>();
		for (int i = 0; i < 16; i++)
		{
			// Outlines start invisible at y = 2.5, and their draggable "Set" copies sit on the row
			// y = -3.5 at the same x.
			Add<tk2dSprite>(outlines[i], -3f + i * 0.4f, 2.5f).color = new Color(1, 1, 1, 0);
			Add<tk2dSprite>(outlines[i] + "Set", -3f + i * 0.4f, -3.5f).gameObject.AddComponent<Drag>();
		}
	}

	static void Place(int i)
	{
		// Drops 0.2 right of and 0.1 above the outline, so for i = 0 it drops at (-2.8, 2.6) and
		// expects a snap to (-3, 2.5).
		Drag(outlines[i] + "Set", -2.8f + i * 0.4f, 2.6f);
		At(-3f + i * 0.4f, 2.5f, outlines[i] + "Set");
		Assert.Equal(10, Get<tk2dSprite>(outlines[i] + "Set").SortingOrder);
		Assert.Equal(0, Alpha(outlines[i]));
		At(-3f + i * 0.4f, 2.5f, "TaskParticle");
	}

	[Fact]
	public void BuildsTheHousePieceByPieceWithSawHammerSaw()
	{
		Load(5, BuildLevel5);
		Engine.Press(GameObject.Find("LeftWallSet"));
		// While held, the piece sorts at 25 and its outline shows faintly.
		Assert.Equal(25, Get<tk2dSprite>("LeftWallSet").SortingOrder);
		Assert.Equal(0.28627452f, Alpha("LeftWall"));
		Engine.Release();
		Place(0);
		Assert.Equal(11, Get<tk2dSprite>("LeftUp").SortingOrder);
		Assert.True(Get<ParticleSystem>("TaskParticle").isPlaying);
		Assert.True(Get<AudioSource>("TaskSound").isPlaying);

		// Dropped far from its outline, the piece returns to its start on the bottom row and its
		// outline stays hidden.
		Drag("BackWallSet", 2f, 0f);
		At(-2.6f, -3.5f, "BackWallSet");
		Assert.Equal(0, Alpha("BackWall"));
		Assert.Equal(10, Get<tk2dSprite>("BackWallSet").SortingOrder);

		// Using the hammer before the saw does nothing: item2 stays false and the hammer keeps its
		// Drag.
		Drag("Hammer", 1f, -1f);
		Assert.False(GameManager.Instance.item2);
		Assert.NotNull(Get<Drag>("Hammer"));

		Engine.Press(GameObject.Find("Saw"));
		At(-0.8393381f, 0.9618526f, "Arrow");
		Engine.PointerTo(new Vector3(-0.5f, 0.2f, 0));
		Engine.Frame();
		Engine.Release();
		// After release the saw sits at a fixed cutting spot rather than under the pointer, and
		// its collider has been removed.
		At(-1.45f, 0.13f, "Saw");
		Assert.Null(Get<BoxCollider>("Saw"));
		Engine.Run(2);
		At(-3.4f, 1.2f, "Saw");
		Assert.NotNull(Get<Drag>("Saw"));
		At(-3.546f, 2.558f, "Arrow");

		// Once the saw step is done, the hammer counts: item2 is set and the hammer loses its Drag
		// after returning home.
		Drag("Hammer", 1.2f, -1.2f);
		Assert.True(GameManager.Instance.item2);
		Engine.Run(2);
		At(-3.5f, 1.9f, "Hammer");
		Assert.Equal(0, GameObject.Find("Hammer").transform.eulerAngles.z);
		Assert.Null(Get<Drag>("Hammer"));
		At(-3.43f, 1.83f, "Arrow");

		for (int i = 1; i < 16; i++) Place(i);
		Engine.Run(1.5f);
		At(3.79f, 4f, "NextBtn");

		Drag("Saw", 2.6f, 0.3f);
		Assert.True(GameManager.Instance.item3);
		// One second after the final saw step the buttons have not moved yet; they reach y = 2.01
		// after a further 1.5 s.
		Engine.Run(1);
		At(-3.79f, 4f, "BackBtn");
		Engine.Run(1.5f);
		At(-3.4f, 1.2f, "Saw");
		Assert.Null(Get<Drag>("Saw"));
		Assert.Equal(0, Alpha("Arrow"));
		At(3.79f, 2.01f, "NextBtn");
		At(-3.79f, 2.01f, "BackBtn");
	}
}
