/*
 * Starts the closing scene: it plays a particle effect and sound, slides in Home, Replay and Rate
 * buttons, and calls TsAdsManager.ShowChartboost. Home destroys the Bgmusic object and loads level
 * 0, Replay loads level 1, and Rate calls TsAdsManager.RateUs.
 */
using UnityEngine;

public class FinalScene : MonoBehaviour {
	
	// Use this for initialization
	void Start () {	

		GameObject.Find("SceneParticle").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("SceneParticle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("SceneSound").GetComponent<AudioSource>().Play();

		// The delays of 1, 1.2 and 1.4 s make the buttons arrive one after another. The islocal
		// setting moves them in their parent's space.
		iTween.MoveTo(GameObject.Find("HomeBtn"), iTween.Hash("x", 6.57f, "y", 1.99f, "time",2f,"delay",1f,"islocal",true, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("ReplayBtn"), iTween.Hash("x",7.92f,"y",1.99f,"time",2f,"delay",1.2f,"islocal",true, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("RateBtn"), iTween.Hash("x", 9.36f,"y",1.99f,"time",2f,"delay",1.4f,"islocal",true, "easetype", iTween.EaseType.easeOutElastic));
		
		TsAdsManager.ShowChartboost();
	}
	
	void homeBtn(){
		Destroy(GameObject.Find("Bgmusic"));
		Application.LoadLevel(0);
	}
	
	void replayBtn(){
		Application.LoadLevel(1);
	}
	
	void rateBtn(){
		TsAdsManager.RateUs();
	}
	
	void Update () {
		
	}
}
