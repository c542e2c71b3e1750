/*
 * Scrolls a background piece left each frame once a two second delay has passed. When x drops
 * below -11.2 it wraps the piece to (11.2, 0, 4).
 */
using UnityEngine;
using System.Collections;

public class MoveBG : MonoBehaviour {
	public float plusSpeed;
	public float speed = -0.02F;
	private bool moveable;

	// Use this for initialization
	void Start () {
		StartCoroutine (WaitForStart ());
	}
	
	// Update is called once per frame
	void Update () {

		if (moveable) {
			transform.Translate(speed,0 , 0);
			if(transform.position.x < -11.2){
				transform.position = new Vector3(11.2f, 0f, 4.0f);
			}
		}
	}
	public void fast() {
		speed = -0.025F - plusSpeed;
	}
	public void normal() {
		// Only half of plusSpeed is added here; with plusSpeed 0.01, fast gives -0.035 and normal
		// gives -0.025 per frame.
		speed = -0.020F - plusSpeed/2;
	}
	IEnumerator WaitForStart()
	{
		yield return new WaitForSeconds (2.0f);
		moveable = true;
	}
}
