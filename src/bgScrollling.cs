/*
 * Scrolls the material's main texture sideways by Time.time × speed, wrapped into 0 to 1, and
 * starts two named particle systems drawn at sorting order 50. The starting offset is saved in
 * Start and put back on disable.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {

	public float speed;
	Vector2 savedOffset;
	// Use this for initialization
	void Start () {
		savedOffset = GetComponent<Renderer> ().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find ("collision").GetComponent<ParticleSystem>().GetComponent<Renderer> ().sortingOrder = 50;
		GameObject.Find ("collision").GetComponent<ParticleSystem>().Play();

		GameObject.Find ("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer> ().sortingOrder = 50;
		GameObject.Find ("partical1").GetComponent<ParticleSystem>().Play(); 
	}

	void Update () {
		// With speed 0.1 at 12.5 s, 1.25 wraps to 0.25.
		float offset = Mathf.Repeat (Time.time * speed, 1);
		Debug.Log ("X1 :"+offset);
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", new Vector2 (offset, 0));  
	}

	void OnDisable() {
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
