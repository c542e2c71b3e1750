using UnityEngine;
using System.Collections;

public class StartText : MonoBehaviour {
	int _frame;
	// Use this for initialization
	void Start () {
		_frame = 0;
		StartCoroutine (WaitForStart ()); 
	}
	
	// Update is called once per frame
	void Update () {
		_frame++;
		// The text switches on and off every 20 frames, hidden first, until it is destroyed at 2
		// seconds.
		if( (_frame/20) % 2 == 0 ){
			guiText.enabled = false;
		}else{
			guiText.enabled = true;
		}
	}
	
	IEnumerator WaitForStart(){
		yield return new WaitForSeconds (2);
		Destroy (gameObject);
	}
	
}
