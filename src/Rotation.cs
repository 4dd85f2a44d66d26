using UnityEngine;

public class Rotation : MonoBehaviour {


	void Start () {
		this.gameObject.transform.Rotate (new Vector3(0f,0f,5f));
		// A single spin to z = -15000 at speed 20, with no loop.
		iTween.RotateTo(this.gameObject, iTween.Hash("z", -15000f, "speed", 20f, "easeType", iTween.EaseType.linear));
	}
	// Update is called once per frame
	void Update () {
	
	}
}
