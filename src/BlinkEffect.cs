/*
 * Makes the object's tk2dSprite blink by alternating white at zero and full alpha, each held for a
 * random 0 to 1 seconds.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {
	private float time ;
	// Use this for initialization
	void Start () {
		StartCoroutine (blinkEffect ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	IEnumerator blinkEffect()
	{
		gameObject.GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		time= Random.Range (0f, 1f);
		yield return new WaitForSeconds(time);
		gameObject.GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		time= Random.Range (0f, 1f);
		yield return new WaitForSeconds(time);
		// Restarting itself makes the blink repeat endlessly.
		StartCoroutine (blinkEffect ());
	}
}
