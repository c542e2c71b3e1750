/*
 * Retry handler: a click on "buttonRetry", or the Android back key, starts a white fade whose
 * callback reloads the "stage" scene.
 */
using UnityEngine;

public class RetryButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			Vector3 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// OverlapPoint returns the collider at the world point, or null when there is none,
			// which the check below skips.
			Collider2D col = Physics2D.OverlapPoint (mp);
			
			if (col) {
				GameObject target = col.transform.gameObject;
				
				if(target.name == "buttonRetry")
				{
					CameraFade.StartAlphaFade(Color.white,false,1.0f,0f,() => {
			Application.LoadLevel("stage");});
				}
			}
		}
		// Androidならばバックボタンを押した時
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKey(KeyCode.Escape))
			{
				CameraFade.StartAlphaFade(Color.white,false,1.0f,0f,() => {
		Application.LoadLevel("stage");});
			}
		}
	}
}
