/*
 * Splash screen: starts a white fade-in, then after 4 s starts a white fade-out whose callback
 * loads "titleMenu".
 */
using UnityEngine;
using System.Collections;

public class Title : MonoBehaviour {
	// Use this for initialization
	void Start () {
		CameraFade.StartAlphaFade(Color.white,true , 2.0f, 1f);
		StartCoroutine (WaitForFade ());
	}
	
	IEnumerator WaitForFade(){
		yield return new WaitForSeconds (4);
		CameraFade.StartAlphaFade(Color.white,false,1.0f,0f,() => {
						Application.LoadLevel("titleMenu");});
	}
}
