/*
 * Tests the visual-effect scripts on their own. Each test resets the engine, builds named objects
 * with the Scene helpers, steps frames and then reads back transforms, particle state, material
 * offsets or sprite alpha by name. The first test sends trigger entries to a ground collision
 * script. The second runs a background scroller and a scrolling cloud for four seconds. The third
 * samples several movement effects and a blink effect over 180 frames.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Scene;

public class EffectsTests
{
	[Fact]
	public void CracksDestroyWhatEntersAndFireTheirParticles()
	{
		Engine.Reset();
		var ground = Add<CollisionScript>("Ground").gameObject;
		for (int i = 1; i <= 5; i++) Add<ParticleSystem>("crackParticle" + i);
		var crack = Add<Collider2D>("crack2");
		var stone = Add<Collider2D>("stone");
		Engine.Frame();
		// Both objects enter in the same frame, yet crack2 still exists right after the message,
		// so its removal takes effect only on the next frame.
		ground.SendMessage("OnTriggerEnter2D", crack);
		ground.SendMessage("OnTriggerEnter2D", stone);
		Assert.NotNull(GameObject.Find("crack2"));
		Engine.Frame();
		Assert.Null(GameObject.Find("crack2"));
		Assert.Null(GameObject.Find("stone"));
		// Only the particles numbered 3 to 5 play: i = 2 expects false and i = 3 expects true.
		for (int i = 1; i <= 5; i++) Assert.Equal(i >= 3, Get<ParticleSystem>("crackParticle" + i).isPlaying);
	}

	[Fact]
	public void BackgroundScrollsAndWrapsAndObjectsScrollLeft()
	{
		Engine.Reset();
		var background = Add<Renderer>("Background");
		// The starting offset of 0.3 is what the last assertion expects to see again once the
		// scroller is disabled.
		background.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(0.3f, 0));
		background.gameObject.AddComponent<bgScrollling>().speed = 0.3f;
		Add<ParticleSystem>("collision");
		Add<ParticleSystem>("partical1");
		Add<ScrollScript>("Cloud", 1, 2);
		Logged(() => Engine.Run(4));
		// The offset is elapsed time times 0.3, wrapped into [0,1); the next line proves it
		// wrapped at least once.
		Assert.Equal(Mathf.Repeat(Time.time * 0.3f, 1), background.sharedMaterial.GetTextureOffset("_MainTex").x, 4);
		Assert.True(Time.time * 0.3f > 1);
		foreach (string p in new[] { "collision", "partical1" })
		{
			Assert.True(Get<ParticleSystem>(p).isPlaying);
			Assert.Equal(50, Get<Renderer>(p).sortingOrder);
		}
		// The cloud started at x = 1 and moves left 3 units per second, so after t seconds x is 1
		// - 3t while y stays 2.
		At(1 - 3 * Time.time, 2, "Cloud");
		background.GetComponent<bgScrollling>().enabled = false;
		Assert.Equal(0.3f, background.sharedMaterial.GetTextureOffset("_MainTex").x);
	}

	[Fact]
	public void EffectsMoveTurnScaleAndBlinkTheirObjects()
	{
		Engine.Reset();
		Add<ArrowEffect>("Arrow");
		Add<ButtonEffect>("Button");
		Add<DownArrowEffect>("Down", 1, 1);
		Add<LeftArrowEffect>("Left", 1, 1);
		Add<LoopRotate>("Loop");
		Add<Rotation>("Spin");
		Add<ScaleBtnEffect>("Scale");
		Add<tk2dSprite>("Blink").gameObject.AddComponent<BlinkEffect>();
		Engine.Frame();
		// After a single frame the button has already turned to 5 degrees.
		Assert.Equal(5, GameObject.Find("Button").transform.eulerAngles.z);
		var alphas = new HashSet<float>();
		for (int i = 0; i < 180; i++)
		{
			Engine.Frame();
			alphas.Add(Alpha("Blink"));
			// At i = 29 thirty-one frames have run, counting the one before the loop, and the
			// mid-run positions, scale and spin are checked there.
			if (i == 29)
			{
				At(1, 0.8f, "Down");
				At(1.2f, 1, "Left");
				Assert.Equal(1.1f, GameObject.Find("Scale").transform.localScale.x, 2);
				Assert.Equal(-5, GameObject.Find("Spin").transform.eulerAngles.z, 1);
			}
		}
		// Across all 180 frames the blink alpha only ever takes the values 0 and 1.
		Assert.Equal(new HashSet<float> { 0, 1 }, alphas);
		Assert.InRange(GameObject.Find("Arrow").transform.localScale.x, 0.98f, 1);
		Assert.Equal(1, GameObject.Find("Arrow").transform.localScale.y);
		Assert.InRange(GameObject.Find("Button").transform.eulerAngles.z, -5, 5);
		Assert.Equal(-135, GameObject.Find("Loop").transform.eulerAngles.z, 0);
		// Spin ends at 5 - 60 = -55 degrees.
		Assert.Equal(5 - 20 * 3, GameObject.Find("Spin").transform.eulerAngles.z, 0);
	}
}
