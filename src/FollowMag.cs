/*
 * Places this object at the target's local position plus offset only when setText is called, after
 * a 0.01 second delay, because the per-frame update is empty.
 */
using UnityEngine;
using System.Collections;

public class FollowMag : MonoBehaviour {
	public GameObject objTarget;
	public Vector2 offset;
	// Use this for initialization
	void Start () {
		updatePostion ();
	}
	
	// Update is called once per frame
	void LateUpdate () {
		updatePostion ();
	}
	
	void updatePostion() {

	}

	public void setText()
	{
		StartCoroutine (WaitForIt ());
	}

	IEnumerator WaitForIt()
	{
		yield return new WaitForSeconds (0.01f);
		Vector2 pos = objTarget.transform.localPosition;
		transform.localPosition = pos + offset;
	}
}
