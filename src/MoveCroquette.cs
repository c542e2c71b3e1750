/*
 * Moves a croquette left every frame by speed minus the Score speed bonus, which is read once at
 * start. It is removed past x = -6.4 or when it collides with a block-tagged object.
 */
using UnityEngine;

public class MoveCroquette : MonoBehaviour {
	public float plusSpeed;
	private float speed = -0.05F;
	private GameObject speedO;

	// Use this for initialization
	void Start () {
		speedO = GameObject.Find ("SCORE");
		// The bonus is copied only at start, so croquettes already moving do not pick up later
		// changes to speedPlus.
		Score s = speedO.GetComponent<Score>();	
		plusSpeed = s.speedPlus;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(speed - plusSpeed,0 , 0);
		if(transform.position.x < -6.4f){
			Destroy(gameObject);
		}
	}
	public void fast() {
		speed = -0.063F - plusSpeed;
	}
	public void normal() {
		speed = -0.050F - plusSpeed;
	}
	void OnCollisionEnter2D (Collision2D collision) {
		if(collision.gameObject.tag == "block"){
			Destroy(gameObject);
		}
	}
}
