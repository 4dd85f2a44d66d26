/*
 * Runs a room-decoration screen with four category buttons (sofa, chair, cartoon, toys), each of
 * which opens a panel of six choices. Start clears the four category flags and allDeco on
 * GameManager, hides the cartoon and toy sprites and slides the disabled buttons in; BtnsAl turns
 * them on when the slide ends. A category handler (sofaB, chairB, cartoonB, toyB) sets its flag,
 * lifts the buttons, drops its DecoBox panel and locks the buttons. The matching collor_ method
 * then swaps the sprite, plays feedback and sends the panel away. Update shows Next and Back once
 * all four flags are set.
 */
using UnityEngine;

public class Decorations : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// These flags live on the shared GameManager singleton and are cleared here because Update
		// reads them every frame to decide when the navigation buttons appear.
		GameManager.Instance.deco1 = false;
		GameManager.Instance.deco2 = false;
		GameManager.Instance.deco3 = false;
		GameManager.Instance.deco4 = false;
		GameManager.Instance.allDeco = false;

		// The buttons start disabled so nothing can open a category while they slide in; BtnsAl
		// re-enables them after the entrance tween.
		GameObject.Find("SofaBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ChairBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("CartoonBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ToysBtn").GetComponent<tk2dButton>().enabled = false;

		// Alpha 0 keeps these two sets invisible until collor_Crton or collor_T sets alpha back to
		// 1. The sofa and chair sets are not hidden and show their current sprite from the start.
		GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("ToySet").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);

		// All four buttons share the same timing, 1 s after a 0.5 s delay, so they land together
		// on the row y 2.22 at about 1.5 s. Only x differs.
		iTween.MoveTo(GameObject.Find("SofaBtn"), iTween.Hash("x", -3.5f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("ChairBtn"), iTween.Hash("x", -1.47f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("CartoonBtn"), iTween.Hash("x", 0.84f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		// Only this last tween carries oncomplete. Because all four tweens share the same timing,
		// one BtnsAl call, sent to this GameObject, is enough to unlock every button.
		iTween.MoveTo(GameObject.Find("ToysBtn"), iTween.Hash("x", 3.2f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete","BtnsAl", "oncompletetarget" ,this.gameObject));
	}
	
	/// <summary>
	/// Unlocks all four category buttons after the entrance animation that Start scheduled.
	/// </summary>
	void BtnsAl(){
		GameObject.Find("SofaBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ChairBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("CartoonBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ToysBtn").GetComponent<tk2dButton>().enabled = true;
	}

	//Sofa
	void sofaB(){
		// The sofa category counts as done as soon as its panel opens, before any colour is
		// picked, so Update can show Next even if the panel is just closed by a choice.
		GameManager.Instance.deco1 = true;
		// The row lifts from y 2.22 to 4.15 with x unchanged, linear over 0.5 s, moving the
		// buttons out of the way of the panel.
		iTween.MoveTo(GameObject.Find("SofaBtn"), iTween.Hash("x", -3.5f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ChairBtn"), iTween.Hash("x", -1.47f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("CartoonBtn"), iTween.Hash("x", 0.84f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ToysBtn"), iTween.Hash("x", 3.2f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));

		// DecoBox1 drops to the origin with an elastic ease. collor_S later sends it back out to x
		// 9.41.
		iTween.MoveTo(GameObject.Find("DecoBox1"), iTween.Hash("x", 0f, "y", 0f, "time",1f, "easetype", iTween.EaseType.easeOutElastic));

		// Locking all four buttons stops a second panel from opening over this one. collor_S
		// unlocks them when a choice is made.
		GameObject.Find("SofaBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ChairBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("CartoonBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ToysBtn").GetComponent<tk2dButton>().enabled = false;
	}
	
	/// <summary>
	/// Maps num 1 to 6 onto sprites S1 to S6 in SofaSet's own collection. For example, num 4 looks
	/// up the id of "S4" and passes it to SetSprite. Any other value changes no sprite but still
	/// plays the effects and closes the panel.
	/// </summary>
	void collor_S(int num){
		if(num == 1){
			Debug.Log("1");
			GameObject.Find("SofaSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("SofaSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("S1"));
		}
		if(num == 2){
			Debug.Log("2");
			GameObject.Find("SofaSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("SofaSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("S2"));
		}
		if(num == 3){
			Debug.Log("3");
			GameObject.Find("SofaSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("SofaSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("S3"));
		}
		if(num == 4){
			Debug.Log("4");
			GameObject.Find("SofaSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("SofaSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("S4"));
		}
		if(num == 5){
			Debug.Log("5");
			GameObject.Find("SofaSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("SofaSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("S5"));
		}
		if(num == 6){
			Debug.Log("6");
			GameObject.Find("SofaSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("SofaSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("S6"));
		}
		
		// The single shared TaskParticle is moved to the sofa spot in its parent's local space.
		// Sorting order 50 draws it above sprites with a lower order. Each collor_ method
		// repositions it the same way.
		GameObject.Find("TaskParticle").transform.localPosition = new Vector2(-1.726f,0.117f);
		GameObject.Find("TaskParticle").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();

		// The buttons come back to y 2.22 after a 0.5 s delay. Unlike Start, they are re-enabled
		// right away below, not on completion, so they can be tapped while still moving.
		iTween.MoveTo(GameObject.Find("SofaBtn"), iTween.Hash("x", -3.5f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("ChairBtn"), iTween.Hash("x", -1.47f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("CartoonBtn"), iTween.Hash("x", 0.84f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("ToysBtn"), iTween.Hash("x", 3.2f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		
		// The panel leaves to x 9.41 along y 0. Reopening the category tweens it back from there
		// to the origin.
		iTween.MoveTo(GameObject.Find("DecoBox1"), iTween.Hash("x", 9.41f, "y", 0f, "time",1f, "easetype", iTween.EaseType.linear));
		
		GameObject.Find("SofaBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ChairBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("CartoonBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ToysBtn").GetComponent<tk2dButton>().enabled = true;
	}

	//Chair
	void chairB(){
		// Same sequence as sofaB, but it sets deco2 and drops DecoBox2.
		GameManager.Instance.deco2 = true;
		iTween.MoveTo(GameObject.Find("SofaBtn"), iTween.Hash("x", -3.5f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ChairBtn"), iTween.Hash("x", -1.47f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("CartoonBtn"), iTween.Hash("x", 0.84f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ToysBtn"), iTween.Hash("x", 3.2f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo(GameObject.Find("DecoBox2"), iTween.Hash("x", 0f, "y", 0f, "time",1f, "easetype", iTween.EaseType.easeOutElastic));
		
		GameObject.Find("SofaBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ChairBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("CartoonBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ToysBtn").GetComponent<tk2dButton>().enabled = false;
	}
	
	/// <summary>
	/// Mirrors collor_S. The values 1 to 6 select C1 to C6 on ChairSet; other values only run the
	/// shared effects, return the buttons and close DecoBox2.
	/// </summary>
	void collor_Ch(int ch){
		if(ch == 1){
			Debug.Log("1");
			GameObject.Find("ChairSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ChairSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("C1"));
		}
		if(ch == 2){
			Debug.Log("2");
			GameObject.Find("ChairSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ChairSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("C2"));
		}
		if(ch == 3){
			Debug.Log("3");
			GameObject.Find("ChairSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ChairSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("C3"));
		}
		if(ch == 4){
			Debug.Log("4");
			GameObject.Find("ChairSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ChairSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("C4"));
		}
		if(ch == 5){
			Debug.Log("5");
			GameObject.Find("ChairSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ChairSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("C5"));
		}
		if(ch == 6){
			Debug.Log("6");
			GameObject.Find("ChairSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ChairSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("C6"));
		}
		
		// Places the shared particle over the chair spot before playing it.
		GameObject.Find("TaskParticle").transform.localPosition = new Vector2(2.479f,0.139f);
		GameObject.Find("TaskParticle").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo(GameObject.Find("SofaBtn"), iTween.Hash("x", -3.5f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("ChairBtn"), iTween.Hash("x", -1.47f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("CartoonBtn"), iTween.Hash("x", 0.84f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("ToysBtn"), iTween.Hash("x", 3.2f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.MoveTo(GameObject.Find("DecoBox2"), iTween.Hash("x", 9.41f, "y", 0f, "time",1f, "easetype", iTween.EaseType.linear));
		
		GameObject.Find("SofaBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ChairBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("CartoonBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ToysBtn").GetComponent<tk2dButton>().enabled = true;
	}

	//Cartoon
	void cartoonB(){
		// Same sequence as sofaB, but it sets deco3 and drops DecoBox3.
		GameManager.Instance.deco3 = true;
		iTween.MoveTo(GameObject.Find("SofaBtn"), iTween.Hash("x", -3.5f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ChairBtn"), iTween.Hash("x", -1.47f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("CartoonBtn"), iTween.Hash("x", 0.84f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ToysBtn"), iTween.Hash("x", 3.2f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo(GameObject.Find("DecoBox3"), iTween.Hash("x", 0f, "y", 0f, "time",1f, "easetype", iTween.EaseType.easeOutElastic));
		
		GameObject.Find("SofaBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ChairBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("CartoonBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ToysBtn").GetComponent<tk2dButton>().enabled = false;
	}
	
	/// <summary>
	/// Picks Cartoon1 to Cartoon6 for crtn 1 to 6, then plays the feedback and closes DecoBox3.
	/// </summary>
	void collor_Crton(int crtn){
		// Full alpha is restored first and for any crtn, even one out of range, because Start left
		// CartoonSet invisible.
		GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		if(crtn == 1){
			Debug.Log("1");
			GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Cartoon1"));
		}
		if(crtn == 2){
			Debug.Log("2");
			GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Cartoon2"));
		}
		if(crtn == 3){
			Debug.Log("3");
			GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Cartoon3"));
		}
		if(crtn == 4){
			Debug.Log("4");
			GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Cartoon4"));
		}
		if(crtn == 5){
			Debug.Log("5");
			GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Cartoon5"));
		}
		if(crtn == 6){
			Debug.Log("6");
			GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("CartoonSet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Cartoon6"));
		}
		
		// Places the shared particle over the cartoon spot.
		GameObject.Find("TaskParticle").transform.localPosition = new Vector2(0.03f,-0.99f);
		GameObject.Find("TaskParticle").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo(GameObject.Find("SofaBtn"), iTween.Hash("x", -3.5f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("ChairBtn"), iTween.Hash("x", -1.47f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("CartoonBtn"), iTween.Hash("x", 0.84f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("ToysBtn"), iTween.Hash("x", 3.2f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.MoveTo(GameObject.Find("DecoBox3"), iTween.Hash("x", 9.41f, "y", 0f, "time",1f, "easetype", iTween.EaseType.linear));
		
		GameObject.Find("SofaBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ChairBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("CartoonBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ToysBtn").GetComponent<tk2dButton>().enabled = true;
	}
	
	//Toys
	void toyB(){
		// Same sequence as sofaB, but it sets deco4 and drops DecoBox4.
		GameManager.Instance.deco4 = true;
		iTween.MoveTo(GameObject.Find("SofaBtn"), iTween.Hash("x", -3.5f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ChairBtn"), iTween.Hash("x", -1.47f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("CartoonBtn"), iTween.Hash("x", 0.84f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ToysBtn"), iTween.Hash("x", 3.2f, "y", 4.15f, "time", .5f, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo(GameObject.Find("DecoBox4"), iTween.Hash("x", 0f, "y", 0f, "time",1f, "easetype", iTween.EaseType.easeOutElastic));
		
		GameObject.Find("SofaBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ChairBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("CartoonBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ToysBtn").GetComponent<tk2dButton>().enabled = false;
	}
	
	/// <summary>
	/// Picks T1 to T6 for t 1 to 6, then plays the feedback and closes DecoBox4.
	/// </summary>
	void collor_T(int t){
		// As with the cartoon set, opacity is restored first because Start hid ToySet.
		GameObject.Find("ToySet").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		if(t == 1){
			Debug.Log("1");
			GameObject.Find("ToySet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ToySet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("T1"));
		}
		if(t == 2){
			Debug.Log("2");
			GameObject.Find("ToySet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ToySet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("T2"));
		}
		if(t == 3){
			Debug.Log("3");
			GameObject.Find("ToySet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ToySet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("T3"));
		}
		if(t == 4){
			Debug.Log("4");
			GameObject.Find("ToySet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ToySet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("T4"));
		}
		if(t == 5){
			Debug.Log("5");
			GameObject.Find("ToySet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ToySet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("T5"));
		}
		if(t == 6){
			Debug.Log("6");
			GameObject.Find("ToySet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ToySet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("T6"));
		}
		
		// Places the shared particle over the toy spot.
		GameObject.Find("TaskParticle").transform.localPosition = new Vector2(2.43f,-1.4f);
		GameObject.Find("TaskParticle").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo(GameObject.Find("SofaBtn"), iTween.Hash("x", -3.5f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("ChairBtn"), iTween.Hash("x", -1.47f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("CartoonBtn"), iTween.Hash("x", 0.84f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("ToysBtn"), iTween.Hash("x", 3.2f, "y", 2.22f, "time",1f,"delay",0.5f, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.MoveTo(GameObject.Find("DecoBox4"), iTween.Hash("x", 9.41f, "y", 0f, "time",1f, "easetype", iTween.EaseType.linear));
		
		GameObject.Find("SofaBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ChairBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("CartoonBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ToysBtn").GetComponent<tk2dButton>().enabled = true;
	}

	void nextScene(){
		// Loads the scene whose build index is one above the current one, so the scene order in
		// the build settings decides where Next leads.
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	void backScene(){
		// Loads the scene one build index below the current one.
		Application.LoadLevel(Application.loadedLevel - 1);
	}

	void Update(){
		// allDeco acts as a latch. Once it is set, the check below is skipped, so the Next and
		// Back tweens start once instead of restarting every frame.
		if(!GameManager.Instance.allDeco){
			if(GameManager.Instance.deco1 && GameManager.Instance.deco2 && GameManager.Instance.deco3 && GameManager.Instance.deco4){
				// Next and Back bounce into view at y 0.76 only after all four categories have
				// been opened.
				iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x",3.79f,"y",0.76f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
				iTween.MoveTo(GameObject.Find("BackBtn"), iTween.Hash("x",-3.88f,"y",0.76f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
				GameManager.Instance.allDeco = true; 
			}
		}
	}
}
