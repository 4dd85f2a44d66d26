/*
 * Tests two driving levels on the stub engine. StoryBoard, in level 3, spins the tyres, moves the
 * camera and tractor, and brings in the next and back buttons. WoodsFalling, in level 4, tips the
 * stand, reparents the logs and plays the task effects. Both share BuildDrive's tyres, tractor,
 * camera and off-screen buttons, and the tests check positions and angles after set runs of
 * frames.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Scene;

public class DriveTests
{
	static void BuildDrive()
	{
		for (int i = 1; i <= 4; i++) Obj("Tyre" + i);
		Obj("Tractor");
		Obj("tk2dCamera");
		Obj("NextBtn", 0, 5);
		Obj("BackBtn", 0, 5);
	}

	[Fact]
	public void StoryBoardDrivesInThenOffersNextAndBack()
	{
		Load(3, () => { BuildDrive(); Add<StoryBoard>("StoryBoard"); });
		Engine.Run(1);
		// z below -50 holds only because the stub keeps Euler angles negative instead of wrapping
		// them into 0 to 360.
		for (int i = 1; i <= 4; i++) Assert.True(GameObject.Find("Tyre" + i).transform.eulerAngles.z < -50);
		Engine.Run(5.5f);
		At(0, 5, "NextBtn");
		Engine.Run(0.55f);
		At(9.59f, 0, "tk2dCamera");
		Assert.True(GameObject.Find("Tractor").transform.position.x < 19);
		Engine.Run(1.5f);
		At(19.22f, 0, "Tractor");
		At(13.29f, 2.01f, "NextBtn");
		At(5.71f, 2.01f, "BackBtn");

		// Each load removes every object not kept, so the builder makes a new StoryBoard for the
		// Find below to send the next message to.
		Engine.sceneBuilder = level => Add<StoryBoard>("StoryBoard");
		GameObject.Find("StoryBoard").SendMessage("nextScene");
		Assert.Equal(4, Application.loadedLevel);
		GameObject.Find("StoryBoard").SendMessage("backScene");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void WoodsFallingUnloadsTheLogsThenOffersNextAndBack()
	{
		string log = Logged(() =>
		{
			Load(4, () =>
			{
				BuildDrive();
				Obj("Stand");
				// Setting parent keeps the world position (1, 1), so Woods stores (1, 1) minus the
				// Tractor's position as its local position.
				Obj("Woods", 1, 1).transform.parent = GameObject.Find("Tractor").transform;
				Obj("WoodFalling");
				Add<ParticleSystem>("WoodParticle");
				Add<ParticleSystem>("TaskParticle");
				Add<AudioSource>("TaskSound");
				Add<WoodsFalling>("WoodsFalling");
			});
			Engine.Run(11.1f);
			// The last argument compares to 2 decimal places.
			Assert.Equal(33.34f, GameObject.Find("Stand").transform.eulerAngles.z, 2);
			Engine.Run(0.6f);
			Assert.True(Get<ParticleSystem>("WoodParticle").isPlaying);
			Assert.False(Get<ParticleSystem>("TaskParticle").isPlaying);
			Engine.Run(12);
		});
		// After the run Woods hangs under WoodFalling, no longer under Tractor.
		Assert.Same(GameObject.Find("WoodFalling").transform, GameObject.Find("Woods").transform.parent);
		Assert.Equal(0, GameObject.Find("Stand").transform.eulerAngles.z);
		Assert.Equal(0, GameObject.Find("Woods").transform.eulerAngles.z);
		Assert.True(Get<ParticleSystem>("TaskParticle").isPlaying);
		Assert.True(Get<AudioSource>("TaskSound").isPlaying);
		At(6.3f, 2.01f, "NextBtn");
		At(-1.28f, 2.01f, "BackBtn");
		// Exactly one TsAdsManager line was logged during the level, meaning one ad call.
		Assert.Single(Regex.Matches(log, "TsAdsManager"));
	}
}
