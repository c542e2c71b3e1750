using UnityEngine;
using System.Collections;

public class DeadLineText : MonoBehaviour {
	private float intervalTime;
	// Use this for initialization
	void Start () {
		StartCoroutine (WaitForStart());
	}
	
	// Update is called once per frame
	void Update () {

	}
	IEnumerator WaitForStart()
	{
		// The text is removed two seconds after it appears.
		yield return new WaitForSeconds (2.0f);
		Destroy (gameObject);
	}
}
