/*
 * Stamina bar whose x scale equals the current stamina, capped at 20. Each frame it drains the bar
 * and tells the "UnityChan" PlayerController whether dashing is allowed.
 */
using UnityEngine;
using System.Collections;

public class Stamina : MonoBehaviour {
	float stamina;
	public bool run;
	float max = 20f;
	bool gameStart;
	GameObject U;

	// Use this for initialization
	void Start () {
		U = GameObject.Find ("UnityChan");
		stamina = max;
		run = false;
		StartCoroutine (WaitForStart ());
	}
	
	// Update is called once per frame
	void Update () {
		if (stamina < 0f) {
			stamina = 0f;
		}


		// Running costs 0.08 per frame. Once the 2 s start delay ends, 0.012 more is spent every
		// frame, so a running player loses 0.092 per frame.
		if (run && stamina > 0) {
			stamina -= 0.08f;
			transform.localScale = new Vector3 (stamina, 5f, 1f);
		}
		if (stamina > 0 && gameStart == true) {
			stamina -= 0.012f;
			transform.localScale = new Vector3 (stamina, 5f, 1f);
		}
		// Reaching zero also clears run, and any positive value re-enables dashing.
		if (stamina <= 0f) {
			dush ();
		} else {
						recovering ();
		}
	}


	void recovering(){
		PlayerController pc = U.GetComponent<PlayerController> ();
		pc.canDush ();	
	}

	void dush(){
		run = false;
		PlayerController pc = U.GetComponent<PlayerController> ();
		pc.notCanDush ();	
	}

	IEnumerator WaitForStart(){
		yield return new WaitForSeconds (2);
		gameStart = true;
	}

	public void canRun(){
		run = true;  //走ってます
	}
	public void notCanRun(){
		run = false;   //走ってないよ
	}

	public void getCroquette(){
		stamina += 9;
		if (stamina > max) {
			stamina = max;
			transform.localScale = new Vector3 (stamina, 5f, 1f);
		}
	}
}
