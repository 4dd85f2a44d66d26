/*
 * Reacts to anything entering this object's 2D trigger by destroying it and, if its name is one of
 * crack1 to crack11, starting the particle systems tied to that crack. The systems are looked up
 * by name on every hit and numbered in sequence across cracks, from crackParticle1 for crack1 to
 * crackParticle20 for crack11, each crack owning one to three of them.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Unity calls this when another 2D collider enters this trigger, which needs a Rigidbody2D on
	/// one of the two objects.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log ("Trigger " + gameObject.name);
		Debug.Log ("Trigger " +other.gameObject.name);
		// Destroy is deferred to the end of the frame, so other.transform.name stays readable for
		// the checks below.
		Destroy (other.gameObject);
		// Matching is exact; any other name skips every branch, leaving the destruction as the
		// only effect.
		if (other.transform.name == "crack1") {
			Debug.Log ("crack1*******");
			// GameObject.Find returns null for a missing or inactive object, so every
			// crackParticle object must be active or this line throws; the isPlaying test leaves a
			// running system alone instead of calling Play on it again.
			if (!GameObject.Find ("crackParticle1").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle1").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle2").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle2").GetComponent<ParticleSystem> ().Play ();
			}
		} else if (other.transform.name == "crack2") {
			if (!GameObject.Find ("crackParticle3").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle3").GetComponent<ParticleSystem> ().Play ();
			}
			Debug.Log ("crack2");
			if (!GameObject.Find ("crackParticle4").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle4").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle5").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle5").GetComponent<ParticleSystem> ().Play ();
			}
		} else if (other.transform.name == "crack3") {
			// crack3, crack5, crack8 and crack9 each start one system: 6, 9, 15 and 16.
			if (!GameObject.Find ("crackParticle6").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle6").GetComponent<ParticleSystem> ().Play ();
			}
	
		}
		else if (other.transform.name == "crack4") {
			if (!GameObject.Find ("crackParticle7").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle7").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle8").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle8").GetComponent<ParticleSystem> ().Play ();
			}
		}
		else if (other.transform.name == "crack5") {
			if (!GameObject.Find ("crackParticle9").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle9").GetComponent<ParticleSystem> ().Play ();
			}
		}
		else if (other.transform.name == "crack6") {
			// crack6 is the other three-system case besides crack2, covering 10 through 12.
			if (!GameObject.Find ("crackParticle10").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle10").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle11").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle11").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle12").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle12").GetComponent<ParticleSystem> ().Play ();
			}
		}
		else if (other.transform.name == "crack7") {
			if (!GameObject.Find ("crackParticle13").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle13").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle14").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle14").GetComponent<ParticleSystem> ().Play ();
			}
		}
		else if (other.transform.name == "crack8") {
			if (!GameObject.Find ("crackParticle15").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle15").GetComponent<ParticleSystem> ().Play ();
			}
		}
		else if (other.transform.name == "crack9") {
			if (!GameObject.Find ("crackParticle16").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle16").GetComponent<ParticleSystem> ().Play ();
			}
		}
		else if (other.transform.name == "crack10") {
			if (!GameObject.Find ("crackParticle17").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle17").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle18").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle18").GetComponent<ParticleSystem> ().Play ();
			}
		}
		else if (other.transform.name == "crack11") {
			// crack11 owns the last pair in the sequence, 19 and 20.
			if (!GameObject.Find ("crackParticle19").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle19").GetComponent<ParticleSystem> ().Play ();
			}
			if (!GameObject.Find ("crackParticle20").GetComponent<ParticleSystem> ().isPlaying) {
				GameObject.Find ("crackParticle20").GetComponent<ParticleSystem> ().Play ();
			}
		}
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
