/*
 * Title menu: Awake builds the AppCCloud leaderboard client, and Start finds the music component
 * and starts a white fade-in. Update maps clicks on named 2D colliders to scene loads, the ranking
 * view, or quitting. Every button that loads a scene sets gameStart, which then blocks every menu
 * button except Exit.
 */
using UnityEngine;

#pragma warning disable CS0168 // 変数 $var が宣言されましたが、使用されていません  
#pragma warning disable CS0219 // 変数 $var には代入されていますが、変更が読み込まれることはありません  
#pragma warning disable CS0414 // フィールド $field に割り当てられている値が使用されていません。  
#pragma warning disable CS0219 // 変数 $var には代入されていますが、変更が読み込まれることはありません  
#pragma warning disable CS0162 // $file(): 到達できないコードが検出されました。
public class TitleMenu : MonoBehaviour {
	
	private Animator animator;
	public bool gameStart;
	public GameObject BGM;
	private Music mus;
	
	#region LeaderBoardView
	private AppCCloud appCCloud;
	#endregion
	#region LeaderBoard
	private AppCCloud.LeaderBoard leaderBoard;
	#endregion
	
	// Use this for initialization
	void Awake()
	{
		appCCloud = new AppCCloud()
			.On(AppCCloud.API.LeaderBoard)
			.SetMK_iOS("YOUR_APPC_MEDIA_KEY")
			.Start();
	}
	
	
	void Start () {
		// BGMObject must exist in the scene, because its Music component is used to stop the BGM
		// when START is pressed.
		BGM = GameObject.Find ("BGMObject");
		mus = BGM.GetComponent<Music> ();
		this.animator = this.GetComponent<Animator>();
		this.animator.SetBool ("Click", false);
		this.gameStart = false;
		CameraFade.StartAlphaFade (Color.white, true, 1.0f, 0f);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			Vector3 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Collider2D col = Physics2D.OverlapPoint (mp);
			
			if (col) {
				GameObject target = col.transform.gameObject;
				if(target.name == "Button" && gameStart == false){  //START
					gameStart = true;  //ダブってクリックしたら二回ロードしてバグるので制限
					mus.BGMEnd();

					CameraFade.StartAlphaFade(Color.white,false,1.5f,0f,() => {
						Application.LoadLevel("stage");});
				}
				if(target.name == "AchievementButton" && gameStart == false){  //ACHIEVEMENT
					gameStart = true;

					CameraFade.StartAlphaFade(Color.white,false,1.5f,0f,() => {
			Application.LoadLevel("achievement");});
				}
				
				// Ranking leaves gameStart false, so the menu stays usable after the Gamers view
				// opens.
				if(target.name == "RankingButton" && gameStart == false){  //Gamers ( イベントではない )
					ShowRanking();
				}
				
				if(target.name == "tutorialButton" && gameStart == false){  //TUTORIAL
					gameStart = true;
					CameraFade.StartAlphaFade(Color.white,false,1.0f,0f,() => {
						Application.LoadLevel("tutorial");});
				}
				// Exit is not gated by gameStart, so it works even after another button has been
				// pressed.
				if(target.name == "ExitButton"){              //EXIT
					Application.Quit();
				}
			}
		}
		// Androidならばバックボタンを押した時
		if(Application.platform == RuntimePlatform.Android)
		{
			// On Android the back key quits directly instead of loading a scene.
			if(Input.GetKey(KeyCode.Escape))
			{
				Application.Quit();
			}
		}
	}
	
	private void ShowRanking()
	{
		appCCloud.Gamers.OpenGamersView ();
	}
}
