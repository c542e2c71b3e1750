/*
 * Moves a block left every frame by speed minus the speed bonus read once from the SCORE object's
 * Score component. The block is destroyed when it passes x = -6.4.
 */
using UnityEngine;

public class MoveBlock : MonoBehaviour {
	public float plusSpeed;
	private float speed = -0.06F;
	private GameObject speedO;
	// Use this for initialization
	void Start () {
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
		speed = -0.080F - plusSpeed;
	}
	public void normal() {
		speed = -0.060F - plusSpeed;
	}
}
