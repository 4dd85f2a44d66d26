using UnityEngine;

public class ButtonEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Starting tilted +5 degrees and rotating to -5 with ping-pong makes the button rock
		// evenly about upright.
		gameObject.transform.Rotate (new Vector3(0,0,5));
		iTween.RotateTo (gameObject, iTween.Hash ("z",-5f, "loopType", iTween.LoopType.pingPong, "speed", 45f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
