/*
 * Shows the last run's score from preferences and posts the croquette total times 210 to one
 * leaderboard. It posts the better of the run score and the stored high score to another, saving
 * the run score as the new high score when it is higher.
 */
using UnityEngine;

public class Result : MonoBehaviour {
	private int result;
	private int highScore;
    private int croquette;
	public GameObject resultText;
	public TextMesh tm;
	private AppCCloud appCCloud;
	// Use this for initialization
	void Awake() {
		appCCloud = new AppCCloud().On(AppCCloud.API.LeaderboardPage).SetMK_iOS("YOUR_MEDIA_KEY").Start();
	}
	void Start () {
		result = PlayerPrefs.GetInt ("Score");
		highScore = PlayerPrefs.GetInt ("highScore");
		resultText = GameObject.Find ("ResultScore");
		tm = resultText.GetComponent<TextMesh>();
		tm.text = result.ToString ();
        croquette = PlayerPrefs.GetInt("Croquette");
        // For example, 5 croquettes posts 1050.
        croquette = croquette * 210;
        appCCloud.Gamers.SetLeaderBoard(1523, croquette);
        if (result > highScore) {
			PlayerPrefs.SetInt("highScore",result);
			appCCloud.Gamers.SetLeaderBoard(1520, result);
		} else {
			appCCloud.Gamers.SetLeaderBoard(1520, highScore);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
