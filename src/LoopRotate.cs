using UnityEngine;

public class LoopRotate : MonoBehaviour {
	// Use this for initialization
	void Start ()
	{
		this.gameObject.transform.Rotate(new Vector3(0,0,0));
		// Loops three full turns (-1080) at speed 45, then restarts.
		iTween.RotateTo(this.gameObject, iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 45f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
