/*
 * Moves a coin left every frame by speed minus the speed bonus of the SCORE object's Score
 * component. The coin is destroyed past x = -6.4 or when it collides with a block-tagged object.
 */
using UnityEngine;

public class MoveCoin : MonoBehaviour {
	public float plusSpeed;
	private float speed = -0.05F;
	private GameObject speedO;

	// Use this for initialization
	void Start () {
		// Requires a scene object named SCORE that carries a Score component, or the following
		// line fails.
		speedO = GameObject.Find ("SCORE");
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
