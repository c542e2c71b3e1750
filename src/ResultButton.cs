/*
 * Result-screen handler: a click on a 2D collider named "button", or the Android back key, starts
 * a white fade whose callback loads the "titleMenu" scene.
 */
using UnityEngine;

public class ResultButton : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			// The mouse position is converted to world space so Physics2D.OverlapPoint can find
			// the collider under the cursor.
			Vector3 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Collider2D col = Physics2D.OverlapPoint (mp);
			
			if (col) {
				GameObject target = col.transform.gameObject;
				
				if(target.name == "button")
				{
					CameraFade.StartAlphaFade(Color.white,false,1.0f,0f,() => {
						Application.LoadLevel("titleMenu");});
				}
			}
		}
		// Androidならばバックボタンを押した時
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKey(KeyCode.Escape))
			{
				CameraFade.StartAlphaFade(Color.white,false,1.0f,0f,() => {
					Application.LoadLevel("titleMenu");});
			}
		}
	}

}
