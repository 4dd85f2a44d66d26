/*
 * Runs a timed scene: four tyres spin in a loop, the tractor moves to x 19.22 over 8.5 s, and the
 * camera pans to x 9.59 over 6.5 s after a 0.5 s delay. The pan's end calls nextBtn, which bounces
 * the next and back buttons in; nextScene and backScene load the adjacent build index.
 */
using UnityEngine;

public class StoryBoard : MonoBehaviour {
	public int tyreSpeedFactor;
	// Use this for initialization
	void Start () {
		// Speed below is in degrees a second: 400 × 20 over one 1/60 s frame, about 133.
		tyreSpeedFactor = 20;
		for (int i = 1; i <= 4; i++) {
			Debug.Log ("Tyres");
			iTween.RotateTo (GameObject.Find ("Tyre" + i), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 400f * tyreSpeedFactor / 60f, "easeType", iTween.EaseType.linear));
		}
		iTween.MoveTo (GameObject.Find ("Tractor"), iTween.Hash ("x", 19.22f, "y", 0f, "time", 8.5f, "easetype", iTween.EaseType.linear));
		// oncompletetarget makes iTween call nextBtn on this object rather than on the camera.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 9.59f, "y", 0f, "delay", 0.5f, "time", 6.5f, "easetype", iTween.EaseType.linear, "oncomplete", "nextBtn", "oncompletetarget", gameObject));
	}
	void nextBtn(){
		iTween.MoveTo (GameObject.Find ("NextBtn"), iTween.Hash ("x", 13.29f, "y", 2.01f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo (GameObject.Find ("BackBtn"), iTween.Hash ("x", 5.71f, "y", 2.01f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
	}
	void nextScene(){
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	void backScene(){
		Application.LoadLevel (Application.loadedLevel - 1);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
