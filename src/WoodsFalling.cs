/*
 * Plays a scripted tractor scene as a chain of iTween callbacks. Start spins the four tyres and
 * drives the tractor while the camera follows. Each tween's oncomplete names the next step: tyreS,
 * woodF, woods1ST, standSt and finally nextBtn, which brings in the navigation buttons. Every
 * object is found by name with GameObject.Find, so the scene must hold those names. nextScene and
 * backScene step to the neighbouring build index.
 */
using UnityEngine;

public class WoodsFalling : MonoBehaviour {
	
	public int tyreSpeedFactor;
	// Use this for initialization
	void Start () {
		// Set here, so it replaces any Inspector value before the tyre speeds below are worked
		// out.
		tyreSpeedFactor = 20;
		for(var i = 1;i <= 4 ; i++){
			Debug.Log("Tyres");
			// The spin speed is in degrees a second: 400 × 20 over one 1/60 s frame, about 133.
			iTween.RotateTo(GameObject.Find("Tyre"+i), iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 400f*tyreSpeedFactor/60f , "easeType", iTween.EaseType.linear));
		}
		iTween.MoveTo(GameObject.Find("Tractor"), iTween.Hash("x", 6.62f, "y",-0.64f, "time", 7f, "easetype", iTween.EaseType.linear));
		// The camera tween drives the chain, not the tractor's: it ends at 0.5 + 6.5 = 7 s, the
		// same moment the tractor arrives, and then calls tyreS.
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 2.51f,"y",0f, "delay", 0.5f ,"time", 6.5f, "easetype", iTween.EaseType.linear,"oncomplete","tyreS","oncompletetarget",gameObject));
		TsAdsManager.ShowUnityAd();
	}	

	void tyreS(){

		for(var i = 1;i <= 4 ; i++){
			// Stopping removes the looping rotations, so the tyres halt while the stand tilts.
			iTween.Stop(GameObject.Find("Tyre"+i));
		}
		iTween.RotateTo(GameObject.Find("Stand"), iTween.Hash("z", 33.34f, "time", 4f, "easetype", iTween.EaseType.linear,"oncomplete","woodF","oncompletetarget", gameObject));
	}
	void woodF(){
		iTween.MoveTo(GameObject.Find("Woods"), iTween.Hash("x", -2.53f, "y",0.1051169f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","woods1ST","oncompletetarget",gameObject));
		GameObject.Find ("WoodParticle").transform.localPosition = new Vector3 (0.57f, -2.65f, 0.0f);
		GameObject.Find ("WoodParticle").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("WoodParticle").GetComponent<ParticleSystem>().Play ();
	}

	void woods1ST()
	{
		// After this reparenting, the local moves and rotations of Woods below are relative to
		// WoodFalling.
		GameObject.Find ("Woods").transform.parent = GameObject.Find ("WoodFalling").transform;
		for (var i = 1; i <= 4; i++) {
			Debug.Log ("Tyres");
			// 45 × 20 is 900 over 60, slower than the 8000 over 60 used in Start.
			iTween.RotateTo (GameObject.Find ("Tyre" + i), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 45f * tyreSpeedFactor / 60f, "easeType", iTween.EaseType.linear));
		}
		// The tractor tween's completion triggers standSt, not the 7 s Woods rotation started
		// alongside it.
		iTween.MoveTo(GameObject.Find("Tractor"), iTween.Hash("x", 7.82f, "y",-0.64f, "time", 7f, "islocal", true, "easetype", iTween.EaseType.linear,"oncomplete","standSt","oncompletetarget",gameObject));
		iTween.RotateTo (GameObject.Find ("Woods"), iTween.Hash ("z", 22.84f, "time", 7f, "islocal", true, "easetype", iTween.EaseType.linear));
	}

	void standSt()
	{
		for (var i = 1; i <= 4; i++) {
			Debug.Log ("Tyres");
			// 120 × 20 / 60 gives 40 degrees a second.
			iTween.RotateTo (GameObject.Find ("Tyre" + i), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 120f * tyreSpeedFactor / 60f, "easeType", iTween.EaseType.linear));
		}
		iTween.MoveTo(GameObject.Find("Tractor"), iTween.Hash("x", 12.11f, "y",-0.64f, "time", 6f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Stand"), iTween.Hash("z", 0f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear ));
		// Woods settles back in 1 s and its completion shows the buttons while the stand and
		// tractor tweens are still running.
		iTween.RotateTo (GameObject.Find ("Woods"), iTween.Hash ("z", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","nextBtn","oncompletetarget",gameObject));
	}

	void nextBtn()
	{
		GameObject.Find ("TaskParticle").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("TaskParticle").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 6.3f,"y",2.01f,"time",1f,"easetype",iTween.EaseType.easeOutBounce)); 
		iTween.MoveTo(GameObject.Find("BackBtn"), iTween.Hash("x", -1.28f,"y",2.01f,"time",1f,"easetype",iTween.EaseType.easeOutBounce)); 
	}

	void nextScene()
	{
			// Steps by build index, so the scene order in the build settings decides where this
			// leads.
			Application.LoadLevel(Application.loadedLevel + 1);
	}

	void backScene()
	{
			Application.LoadLevel(Application.loadedLevel - 1);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
