/*
 * Reacts to taps on a character screen. Tapping the object named UnityChan2D sets the animator's
 * Click flag and plays voice01, and a 1.3 second coroutine then allows the voice again. Tapping
 * ReturnCapsule, or pressing Escape on Android, clears Click and fades to white before loading
 * titleMenu.
 */
using UnityEngine;
using System.Collections;

public class AchieveMent : MonoBehaviour {
	private Animator animator;
	public AudioClip voice01;
	/// <summary>
	/// False from a voice tap until WaitForVoice ends, so repeated taps cannot stack voice clips.
	/// </summary>
	private bool voicable;
	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();
		animator.SetBool("Click",false);
		voicable = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))//タッチされた時
		{
			Vector3 worldPoint =
				Camera.main.ScreenToWorldPoint (Input.mousePosition);
		   Collider2D collider2d =
				Physics2D.OverlapPoint (worldPoint);
			// OverlapPoint returns null when no 2D collider covers the tapped point, so taps on
			// empty space do nothing.
			if (collider2d) {
				GameObject tapObject =
				collider2d.transform.gameObject;
				if(tapObject.name == "UnityChan2D" && voicable)
				{
					animator.SetBool("Click",true);
					audio.PlayOneShot(voice01);
					voicable = false;
					StartCoroutine (WaitForVoice ());
				}
				if(tapObject.name == "ReturnCapsule"){
					animator.SetBool ("Click",false);
					CameraFade.StartAlphaFade ( Color.white, false, 1.5f, 0.0f, () => { UnityEngine.Application.LoadLevel("titleMenu"); } );
				}
			}
		}
		if(Application.platform==RuntimePlatform.Android && Input.GetKey(KeyCode.Escape)){
			animator.SetBool ("Click",false);
			CameraFade.StartAlphaFade ( Color.white, false, 1.5f, 0.0f, () => { UnityEngine.Application.LoadLevel("titleMenu"); } );
		}
	}
	IEnumerator WaitForVoice ()
	{
		yield return new WaitForSeconds (1.3f);
		voicable = true;
	}
}
