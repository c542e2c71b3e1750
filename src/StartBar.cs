using UnityEngine;
using System.Collections;

public class StartBar : MonoBehaviour {
	GameObject P;

	// Use this for initialization
	void Start () {
		P = GameObject.Find ("UnityChan");
		StartCoroutine (WaitForStart ()); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// After 2 seconds this object is destroyed and the player is told the game has started.
	/// </summary>
	IEnumerator WaitForStart(){
		yield return new WaitForSeconds (2);
		// Destroy takes effect at the end of the frame, so the calls below still run.
		Destroy (gameObject);
		PlayerController script = P.GetComponent<PlayerController> ();
		script.gameStart ();
	}
}
