/*
 * Reads the stored high score, best time and maximum chain from player preferences at start and
 * writes them into three GUI texts, with the time shown to two decimals.
 */
using UnityEngine;

public class HighScore : MonoBehaviour {
	public int score;
	public float time;
	public int count;
	public GUIText highScore;
	public GUIText bestTime;
	public GUIText maxChain;

	// Use this for initialization
	void Start () {
		score = PlayerPrefs.GetInt ("highScore");
		time = PlayerPrefs.GetFloat ("bestTime");
		count = PlayerPrefs.GetInt ("maxCount");
		highScore.text = score.ToString ();
		bestTime.text = time.ToString ("F2");
		maxChain.text = count.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
