using UnityEngine;

public class Follow : MonoBehaviour {

	public GameObject objTarget;
	public Vector3 offset;

	// Use this for initialization
	void Start () {
		updatePostion ();
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// LateUpdate runs after the target has moved this frame, so this follower does not lag a
		// frame behind.
		updatePostion ();
	}

	void updatePostion() {
		Vector3 pos = objTarget.transform.localPosition;
		transform.localPosition = pos + offset;
	}
}
