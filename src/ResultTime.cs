/*
 * Shows the last run's time from PlayerPrefs on the "TimeText" mesh, keeps the larger of that time
 * and the stored best, and posts it to an AppCCloud leaderboard, whose client Awake builds before
 * Start posts.
 */
using UnityEngine;

#pragma warning disable CS0219 // 変数 $var には代入されていますが、変更が読み込まれることはありません  

public class ResultTime : MonoBehaviour {
	// Use this for initialization
	
	private float time;
	private float bestTime;
	public GameObject timerText; 		//Timerを表示するテキスト
	public TextMesh tm;
    private AppCCloud appCCloud;
	void Awake()
	{
		appCCloud = new AppCCloud()
			.On(AppCCloud.API.LeaderBoard)
			.SetMK_iOS("YOUR_APPC_MEDIA_KEY")
			.Start();
	}

	void Start () {
		time = PlayerPrefs.GetFloat("Time");
		timerText = GameObject.Find("TimeText");
		tm = timerText.GetComponent<TextMesh> ();
		tm.text = time.ToString("F2");

		bestTime = PlayerPrefs.GetFloat("bestTime");

		// Larger is better here: a time of 12 against a best of 10 stores and posts 12, while a
		// time of 8 posts 10. Missing keys read as 0.
		if (time > bestTime) {
			PlayerPrefs.SetFloat("bestTime",time);
			PostTime(time);
		} else {
			PostTime(bestTime);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void PostTime(float time) {
		appCCloud.Gamers.SetLeaderBoard(1522, time);
	}
}
