using UnityEngine;

public class ChainText : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Stays hidden until a chain starts, and hides again when it ends.
		guiText.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void chain()
	{
		guiText.enabled = true;
	}
	public void chainEnd()
	{
		guiText.enabled = false;
	}
}
