/*
 * Shows the current chain count in a GUI text that stays hidden until chain() is called. Any new
 * maximum is written to the maxCount preference as soon as it is passed, and chainEnd hides and
 * zeroes the count.
 */
using UnityEngine;

public class ChainCountText : MonoBehaviour {
	private int count;
	private int maxCount;
	public GUIText chainCountTx;

	// Use this for initialization
	void Start () {
		maxCount = PlayerPrefs.GetInt ("maxCount");
		count = 0;
		chainCountTx.text = "0";
		guiText.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void chain()
	{
		guiText.enabled = true;
		count++;
		if (count > maxCount) {
			PlayerPrefs.SetInt("maxCount", count);
			maxCount = count;
		}
		chainCountTx.text = count.ToString ();
	}
	public void chainEnd()
	{
		guiText.enabled = false;
		count = 0;
		chainCountTx.text = "0";
	}
}
