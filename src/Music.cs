/*
 * Keeps a single background music object alive across scene loads. Awake destroys any later copy,
 * and Update replays the clip with PlayOneShot every bgmTime seconds as a manual loop.
 */
using UnityEngine;

public class Music : MonoBehaviour {
	public AudioClip bgm;
	public float bgmTime;
	private float timer;
	
	private static Music instance = null;
	public static Music Instance {
		get {
			return instance;
		}
	}	
	void Awake() {
		// Runs before Start, so a duplicate is destroyed before it can start a second copy of the
		// music.
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(this.gameObject);
	}
	// Use this for initialization
	void Start () {
		timer = bgmTime;
		audio.PlayOneShot(bgm);
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if(timer <= 0){
			audio.PlayOneShot(bgm);
			timer = bgmTime;
		}
	}
	public void BGMEnd() {
		Destroy (gameObject);
	}
}
