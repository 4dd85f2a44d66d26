using UnityEngine;

public class BgSoundController : MonoBehaviour
{
	private static BgSoundController instance = null;
	public static BgSoundController Instance
	{
		get { return instance;}
	}	
	void Awake()
	{
		// A second copy arriving with a reloaded scene is destroyed, keeping the first one's music
		// playing.
		if (instance != null && instance != this)
		{
			// Destroy this, this enforces our singleton pattern so there can only be one instance of BgSoundController.
			Destroy(gameObject);
			// Returning skips DontDestroyOnLoad on an object already marked for destruction.
			return;
		}
		else
		{
			instance = this;
		}
		// Set BgSoundController to DontDestroyOnLoad so that it won't be destroyed when reloading our scene.
		DontDestroyOnLoad(gameObject);
	}
}
