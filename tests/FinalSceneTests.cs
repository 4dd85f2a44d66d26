/*
 * Tests the level 6 final scene. Loading it logs the ads manager name and starts the scene
 * particle and sound. The button row then moves into place, and the rate button logs the ads
 * manager again. Replay and home load levels 1 and 0, and the test checks that only one Bgmusic
 * object survives each load and which copy it is.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class FinalSceneTests
{
	/// <summary>
	/// Holds the Bgmusic object made by the latest Build, so after a load the test can check
	/// whether that fresh copy was destroyed.
	/// </summary>
	static GameObject music;

	static void Build(int level)
	{
		music = Obj("Bgmusic");
		music.AddComponent<AudioSource>();
		music.AddComponent<BgSoundController>();
		// Every level gets a Bgmusic object, but only level 6 gets the final scene contents.
		if (level != 6) return;
		Add<ParticleSystem>("SceneParticle");
		Add<AudioSource>("SceneSound");
		var buttons = Obj("Buttons", 1, -1);
		foreach (string b in new[] { "HomeBtn", "ReplayBtn", "RateBtn" }) Obj(b, 0, 5).transform.parent = buttons.transform;
		Add<FinalScene>("FinalScene");
	}

	/// <summary>
	/// Checks a button's position relative to its Buttons parent rather than in world space.
	/// </summary>
	static void Local(float x, float y, string name) { At(x, y, GameObject.Find(name).transform.localPosition); }

	[Fact]
	public void PlaysAndOffersHomeReplayAndRateKeepingOneMusic()
	{
		string log = Logged(() => Load(6, () => Build(6)));
		Assert.Contains("TsAdsManager", log);
		// From here on every level load runs Build, so each load creates a new Bgmusic to compete
		// with the existing one.
		Engine.sceneBuilder = Build;
		GameObject first = GameObject.Find("Bgmusic");
		Assert.True(Get<ParticleSystem>("SceneParticle").isPlaying);
		Assert.Equal(50, Get<Renderer>("SceneParticle").sortingOrder);
		Assert.True(Get<AudioSource>("SceneSound").isPlaying);
		Engine.Run(3.25f);
		Local(6.57f, 1.99f, "HomeBtn");
		Local(7.92f, 1.99f, "ReplayBtn");
		// Home and replay are in place after 3.25 s, but the rate button needs another 0.2 s.
		Engine.Run(0.2f);
		Local(9.36f, 1.99f, "RateBtn");

		Assert.Contains("TsAdsManager", Logged(() => GameObject.Find("FinalScene").SendMessage("rateBtn")));

		GameObject.Find("FinalScene").SendMessage("replayBtn");
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
		// The copy built for level 1 was destroyed, and the one from level 6 is kept.
		Assert.True(music == null);
		Assert.Same(first, GameObject.Find("Bgmusic"));

		Application.LoadLevel(6);
		Engine.Frame();
		GameObject.Find("FinalScene").SendMessage("homeBtn");
		Assert.Equal(0, Application.loadedLevel);
		// Loading level 0 destroys the old music instead, and the copy built there becomes the
		// controller instance.
		Assert.True(first == null);
		GameObject home = music;
		Assert.Same(home.GetComponent<BgSoundController>(), BgSoundController.Instance);
		Application.LoadLevel(1);
		Engine.Frame();
		Assert.Same(home, GameObject.Find("Bgmusic"));
		Assert.True(music == null);
	}
}
