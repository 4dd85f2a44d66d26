/*
 * Tests the Decorations script of level 4 on the stub engine. Build makes the objects that script
 * looks up, including four picker buttons wired to its messages, four DecoBoxes to the right of
 * the view, four sprite sets sharing one collection, and the next and back buttons. The test then
 * clicks buttons and sends messages, runs set spans of frames, and checks box and button
 * positions, set alphas, sprite ids and whether the pickers are enabled.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class DecorationsTests
{
	/// <summary>
	/// Indexed in step with the messages in Build: SofaBtn sends sofaB, ChairBtn chairB, CartoonBtn
	/// cartoonB and ToysBtn toyB.
	/// </summary>
	static readonly string[] buttons = { "SofaBtn", "ChairBtn", "CartoonBtn", "ToysBtn" };

	static void Build()
	{
		var decorations = Obj("Decorations");
		decorations.AddComponent<Decorations>();
		string[] messages = { "sofaB", "chairB", "cartoonB", "toyB" };
		for (int i = 0; i < 4; i++)
		{
			var button = Add<tk2dButton>(buttons[i], 0, 5);
			button.targetObject = decorations;
			button.messageName = messages[i];
			// Each box starts at x 9.41; the test expects it to come to x 0 when its picker opens
			// and to go back afterwards.
			Obj("DecoBox" + (i + 1), 9.41f, 0);
		}
		var collection = new tk2dSpriteCollectionData();
		// Fills the collection with 24 names, S1 to S6, C1 to C6, Cartoon1 to Cartoon6 and T1 to
		// T6, so S3 has id 2.
		foreach (string prefix in new[] { "S", "C", "Cartoon", "T" })
			for (int n = 1; n <= 6; n++) collection.spriteNames.Add(prefix + n);
		foreach (string set in new[] { "SofaSet", "ChairSet", "CartoonSet", "ToySet" }) Add<tk2dSprite>(set).Collection = collection;
		Add<ParticleSystem>("TaskParticle");
		Add<AudioSource>("TaskSound");
		Obj("NextBtn", 3.79f, 5f);
		Obj("BackBtn", -3.88f, 5f);
	}

	static void AssertButtons(bool enabled)
	{
		foreach (string b in buttons) Assert.Equal(enabled, Get<tk2dButton>(b).enabled);
	}

	[Fact]
	public void OpensEachPickerShowsTheChoiceAndThenTheWayOn()
	{
		Load(4, Build);
		GameObject decorations = GameObject.Find("Decorations");
		Program.Click(GameObject.Find("SofaBtn"));
		// At 1/60 s a frame, 1.1 s runs 66 frames.
		Engine.Run(1.1f);
		At(9.41f, 0, "DecoBox1");
		Assert.Equal(0, Alpha("CartoonSet"));
		Assert.Equal(0, Alpha("ToySet"));

		Engine.Run(0.5f);
		At(3.2f, 2.22f, "ToysBtn");
		AssertButtons(true);
		// A second click on the open picker disables all four buttons at once, before any frame
		// runs.
		Program.Click(GameObject.Find("SofaBtn"));
		AssertButtons(false);
		Engine.Run(1.1f);
		At(0, 0, "DecoBox1");
		At(-3.5f, 4.15f, "SofaBtn");

		decorations.SendMessage("collor_S", 3);
		int s3 = Get<tk2dSprite>("SofaSet").Collection.GetSpriteIdByName("S3");
		Assert.Equal(s3, Get<tk2dSprite>("SofaSet").spriteId);
		Assert.True(Get<ParticleSystem>("TaskParticle").isPlaying);
		Assert.True(Get<AudioSource>("TaskSound").isPlaying);
		AssertButtons(true);
		Engine.Run(1.6f);
		At(9.41f, 0, "DecoBox1");
		At(-3.5f, 2.22f, "SofaBtn");

		Program.Click(GameObject.Find("SofaBtn"));
		Engine.Run(1.1f);
		// There is no S7 in the collection, and the test expects the sofa to keep S3's id.
		decorations.SendMessage("collor_S", 7);
		Engine.Run(1.1f);
		Assert.Equal(s3, Get<tk2dSprite>("SofaSet").spriteId);
		At(9.41f, 0, "DecoBox1");

		decorations.SendMessage("chairB");
		decorations.SendMessage("cartoonB");
		decorations.SendMessage("collor_Crton", 2);
		Assert.Equal(1, Alpha("CartoonSet"));
		Assert.Equal(0, Alpha("ToySet"));
		Engine.Run(1.5f);
		// After three of the four pickers have been used, NextBtn is still at y 5; the fourth,
		// toyB, brings both buttons down to y 0.76.
		At(3.79f, 5f, "NextBtn");

		decorations.SendMessage("toyB");
		Engine.Run(1.5f);
		At(3.79f, 0.76f, "NextBtn");
		At(-3.88f, 0.76f, "BackBtn");
	}
}
