/*
 * Tests the tree-cutting level (level 1). The cutter must be dropped on Tree1, Tree2 and Tree3 in
 * that order; a drop on the wrong tree or on nothing sends it home. Each cut lays its tree flat
 * and stops the cutter, Next loads level 2, and reloading level 1 clears tree1 so it can be cut
 * again.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class TreeCuttingTests
{
	/// <summary>
	/// Dropping on the right tree removes the cutter's Drag and hides the arrow. After 4 s the tree
	/// lies at 90 degrees, and the cutter is upright and silent again.
	/// </summary>
	static void Cut(float x, float y, string tree)
	{
		Drag("Cutter", x, y);
		Assert.Null(Get<Drag>("Cutter"));
		Assert.Equal(0, Alpha("Arrow"));
		Engine.Run(4);
		Assert.Equal(90, GameObject.Find(tree).transform.eulerAngles.z, 2);
		Assert.Equal(0, GameObject.Find("Cutter").transform.eulerAngles.z);
		Assert.False(Get<AudioSource>("Cutter").isPlaying);
	}

	[Fact]
	public void CutsTheThreeTreesInOrderAndAgainAfterReplay()
	{
		Load(1, Program.BuildLevel1);
		Engine.Press(GameObject.Find("Cutter"));
		At(0.7700598f, -0.3702898f, "Arrow");
		Assert.Equal(1, Alpha("Arrow"));
		Assert.True(Get<AudioSource>("Cutter").isPlaying);
		Engine.Run(0.1f);
		Assert.NotEqual(0, GameObject.Find("Cutter").transform.eulerAngles.z);
		Engine.Release();
		// A drop away from every tree sends the cutter back to (-3.39, 0.1) upright and silent.
		Drag("Cutter", 0.5f, 1.5f);
		At(-3.39f, 0.1f, "Cutter");
		At(-3.39f, 0.87f, "Arrow");
		Assert.Equal(0, GameObject.Find("Cutter").transform.eulerAngles.z);
		Assert.False(Get<AudioSource>("Cutter").isPlaying);

		// Tree2 comes before Tree1 is cut, so the drop is rejected and neither flag is set.
		Drag("Cutter", 2.6f, 0.3f);
		At(-3.39f, 0.1f, "Cutter");
		Assert.False(GameManager.Instance.tree1 || GameManager.Instance.tree2);

		Cut(0.6f, -0.9f, "Tree1");
		Assert.NotNull(Get<BoxCollider>("Cutter"));
		At(0.3035141f, 0.1649588f, "Arrow");
		Cut(2.6f, 0.3f, "Tree2");
		At(1.837644f, 1.213762f, "Arrow");
		Assert.Equal(0, GameObject.Find("Tree3").transform.eulerAngles.z);
		Cut(-1f, 0.3f, "Tree3");
		Assert.Null(Get<Drag>("Cutter"));
		At(3.79f, 2.01f, "NextBtn");
		At(-3.79f, 2.01f, "BackBtn");
		Program.Click(GameObject.Find("NextBtn"));
		Assert.Equal(2, Application.loadedLevel);

		// Level 1 is rebuilt on this load, and the rebuilt level starts with tree1 false again.
		Engine.sceneBuilder = level => { if (level == 1) Program.BuildLevel1(); };
		Application.LoadLevel(1);
		Engine.Frame();
		Assert.False(GameManager.Instance.tree1);
		Cut(0.6f, -0.9f, "Tree1");
		Assert.True(GameManager.Instance.tree1);
	}
}
