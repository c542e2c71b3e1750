using UnityEngine;
using System.Collections;

public class DeadLine : MonoBehaviour {
	private float intervalTime;
	// Use this for initialization
	void Start () {
		StartCoroutine (WaitForStart());
	}
	
	// Update is called once per frame
	void Update () {
		intervalTime += Time.deltaTime;
		// Toggles every 0.2 seconds, so the line blinks until it is destroyed at 2 seconds.
		if (intervalTime >= 0.2f) {
			intervalTime = 0.0f;
			gameObject.renderer.enabled = !gameObject.renderer.enabled;
		}
	}
	IEnumerator WaitForStart()
	{
		yield return new WaitForSeconds (2.0f);
		Destroy (gameObject);
	}
}
