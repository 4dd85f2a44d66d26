/*
 * Runs the plank-cutting level. Start clears GameManager's three treeP flags and records where the
 * cutters rest. firstP, secondP and ThirdP each drop one named piece after a delay, and the
 * tween's oncomplete, pieceDown, stops the blade and its sound and resets the cutters. pieceDown
 * then either shows NextBtn and BackBtn, when treeP3 is set, or makes the cutters draggable again
 * and shows the arrow.
 */
using UnityEngine;

public class Pieces : MonoBehaviour {
	Vector3 cuttersStart;

	// Use this for initialization
	void Start () {
		GameManager.Instance.treeP1 = false;
		GameManager.Instance.treeP2 = false;
		GameManager.Instance.treeP3 = false;
		cuttersStart = GameObject.Find("Cutters").transform.localPosition;
	}

	public void downArrow(float x, float y){
		GameObject.Find("Arrow").transform.position = new Vector3(x, y, 0f);
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
	}

	public void firstP(){
		pieceFall("Piece1");
	}

	public void secondP(){
		pieceFall("Piece2");
	}

	public void ThirdP(){
		pieceFall("Piece3");
	}

	// The blade spins on while it cuts, until the plank has dropped away.
	void pieceFall(string piece){
		// The piece drops 2 units over 1 s after a 2 s delay; oncompletetarget delivers pieceDown
		// to this object instead of to the piece.
		iTween.MoveTo(GameObject.Find(piece), iTween.Hash("y", GameObject.Find(piece).transform.position.y - 2f, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "pieceDown", "oncompletetarget", gameObject));
	}

	void pieceDown(){
		// Halts every tween on Blade, whichever script started it.
		iTween.Stop(GameObject.Find("Blade"));
		GameObject.Find("CutterSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Cutters").transform.localPosition = cuttersStart;
		GameObject.Find("Cutters").transform.localRotation = Quaternion.Euler(0,0,0);
		GameObject.Find("Cutters").GetComponent<tk2dSprite>().SortingOrder = 10;
		// With treeP3 set, the third plank is down, so the buttons come in and the cutters stay
		// put.
		if(GameManager.Instance.treeP3){
			iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.79f, "y", 2.01f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
			iTween.MoveTo(GameObject.Find("BackBtn"), iTween.Hash("x", -3.79f, "y", 2.01f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
			return;
		}
		GameObject.Find("Cutters").AddComponent<Drag>();
		downArrow(-3.547102f, 1.259103f);
	}

	void nextScene(){
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	void backScene(){
		Application.LoadLevel(Application.loadedLevel - 1);
	}
}
