/*
 * Multiplier label that starts hidden: appear and redAppear turn a combo count into a percentage
 * string and show it, and hide turns it off again.
 */
using UnityEngine;

public class ScoreMag : MonoBehaviour {
	TextMesh tm;
	float mag;
	// Use this for initialization
	void Start () {
		tm = (TextMesh)gameObject.GetComponent (typeof(TextMesh));
		 GetComponent<Renderer>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void hide(){
		 GetComponent<Renderer>().enabled = false;
	}

	//コンボ数に応じて文字を変更して、表示する
	public void appear(int x){
		// A count of 1 gives mag 1.0, so appear shows "100" and redAppear shows "1000".
		mag = 0.9f + x / 10f;
		tm.text = (mag * 100f).ToString("G7");
		 GetComponent<Renderer>().enabled = true;
	}

	//スーパーコイン用
	public void redAppear(int x){
		mag = 0.9f + x / 10f;
		tm.text = (mag * 1000f).ToString("G7");
		 GetComponent<Renderer>().enabled = true;
	}

}
