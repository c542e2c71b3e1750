using UnityEngine;

public class MusicByStage : MonoBehaviour {
	public AudioClip bgm;
	public float bgmTime;
	private float timer;
	// Use this for initialization
	void Start () {
		timer = bgmTime;
		audio.PlayOneShot(bgm);
	}
	
	// Update is called once per frame
	void Update () {
		// Unlike Music, this object ends with its scene, and the loop starts over each time the
		// scene loads.
		timer -= Time.deltaTime;
		if(timer <= 0){
			audio.PlayOneShot(bgm);
			timer = bgmTime;
		}
	}
}
