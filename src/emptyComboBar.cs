using UnityEngine;

public class emptyComboBar : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void resetBar(){
		// Each call flips visibility, so two calls restore the original state.
		gameObject.GetComponent<Renderer>().enabled = !gameObject.GetComponent<Renderer>().enabled;
	}

	public void deleteBar(){
		// At z 12.5 the bar is placed behind the combo bar, which sits at 10.5 or 0.1.
		transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,12.5f);
	}
}
