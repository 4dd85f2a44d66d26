/*
 * Runs the house-building level: Start clears GameManager's three item flags and records where the
 * saw and hammer rest, and the public methods, called from outside this file, place pieces and
 * start the saw and hammer tweens. Each tween names a method on this object as its oncomplete, and
 * that method snaps the tool back and either shows the arrow hint again or counts a task. Every
 * placed piece and the final saw cut go through taskDone, which slides NextBtn and BackBtn into
 * view on the seventeenth call. nextScene and backScene move one level forward or back.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {
	Vector3 sawStart;
	Vector3 hammerStart;
	// The sixteen pieces and the last saw step.
	int tasksDone;

	// Use this for initialization
	void Start () {
		// These flags start false on every load; sawBack reads item3 to tell the final saw cut
		// from the first.
		GameManager.Instance.item1 = false;
		GameManager.Instance.item2 = false;
		GameManager.Instance.item3 = false;
		// Local positions are captured before any tween moves the tools, so sawBack and hammerBack
		// can snap them back exactly after the elastic overshoot.
		sawStart = GameObject.Find("Saw").transform.localPosition;
		hammerStart = GameObject.Find("Hammer").transform.localPosition;
	}

	/// <summary>
	/// Shows the hint by moving the arrow to a world point and setting its alpha to 1.
	/// </summary>
	public void downArrow(float x, float y){
		GameObject.Find("Arrow").transform.position = new Vector3(x, y, 0f);
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
	}

	public void piece1st(){
		// Order 11 draws LeftUp one step above the placed pieces, which placePiece sets to 10.
		GameObject.Find("LeftUp").GetComponent<tk2dSprite>().SortingOrder = 11;
		placePiece("LeftWallSet", "LeftWall");
	}
	public void piece2nd(){ placePiece("BackWallSet", "BackWall"); }
	public void piece3rd(){ placePiece("RightWallSet", "RightWall"); }
	public void piece4th(){ placePiece("BackWallTopSet", "BackWallTop"); }
	public void piece5th(){ placePiece("WallRoofSet", "WallRoof"); }
	public void piece6th(){ placePiece("Wall2RoofSet", "Wall2Roof"); }
	public void piece7th(){ placePiece("FrontWallSet", "FrontWall"); }
	public void piece8th(){ placePiece("FrontTopSet", "FrontTop"); }
	public void piece9th(){ placePiece("FrontRoofSet", "FrontRoof"); }
	public void piece10th(){ placePiece("SideRoofSet", "SideRoof"); }
	public void piece11th(){ placePiece("WindowSet", "Window"); }
	public void piece12th(){ placePiece("SideWindowSet", "SideWindow"); }
	public void piece13th(){ placePiece("DoorSet", "Door"); }
	public void piece14th(){ placePiece("Border1Set", "Border1"); }
	public void piece15th(){ placePiece("Border2Set", "Border2"); }
	public void piece16th(){ placePiece("Border3Set", "Border3"); }

	/// <summary>
	/// Moves the piece onto its outline's world position and hides the outline with alpha 0. The
	/// particle is moved there too, at sorting order 50 so it draws over the sprites, and then the
	/// task is counted.
	/// </summary>
	void placePiece(string piece, string outline){
		GameObject.Find(piece).transform.position = GameObject.Find(outline).transform.position;
		GameObject.Find(piece).GetComponent<tk2dSprite>().SortingOrder = 10;
		GameObject.Find(outline).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("TaskParticle").transform.position = GameObject.Find(outline).transform.position;
		GameObject.Find("TaskParticle").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
		taskDone();
	}

	public void saw1stSet(){
		sawCut();
	}

	public void hammerWork1st(){
		// The tween runs on Hammer, so oncompletetarget is needed to deliver hammerBack to this
		// object rather than to Hammer; z rises to 30 degrees over 1.5 s.
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 30f, "time", 1.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "hammerBack", "oncompletetarget", gameObject));
	}

	public void sawWork2nd(){
		sawCut();
	}

	void sawCut(){
		// The target x is taken from the saw's current world x, so the tween moves it 0.4 to the
		// right: from x -2.0 it ends at -1.6.
		iTween.MoveTo(GameObject.Find("Saw"), iTween.Hash("x", GameObject.Find("Saw").transform.position.x + 0.4f, "time", 1.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "sawBack", "oncompletetarget", gameObject));
	}

	void sawBack(){
		GameObject.Find("Saw").transform.localPosition = sawStart;
		// With item3 set, this cut is the last task and the saw is not made draggable again.
		if(GameManager.Instance.item3){
			taskDone();
			return;
		}
		// Drag's release points the arrow from here at the hammer step.
		GameObject.Find("Saw").AddComponent<Drag>();
		downArrow(-3.546f, 2.558f);
	}

	void hammerBack(){
		GameObject.Find("Hammer").transform.localRotation = Quaternion.Euler(0,0,0);
		GameObject.Find("Hammer").transform.localPosition = hammerStart;
		downArrow(-3.43f, 1.83f);
	}

	void taskDone(){
		tasksDone++;
		// Sixteen pieces plus the final saw cut make 17. The test is == and not >=, so the buttons
		// move only once and later calls do nothing.
		if(tasksDone == 17){
			iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.79f, "y", 2.01f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
			iTween.MoveTo(GameObject.Find("BackBtn"), iTween.Hash("x", -3.79f, "y", 2.01f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		}
	}

	void nextScene(){
		// Both loads are relative to the current level.
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	void backScene(){
		Application.LoadLevel(Application.loadedLevel - 1);
	}
}
