/*
 * Combo gauge shown as this bar's x scale. combo or redCoinCombo refills it to 3, shows the
 * multiplier and chain texts, and raises comboCount. Update drains it each frame until gage0
 * resets the count and hides the texts. Score reads comboCount for coin points.
 */
using UnityEngine;

public class comboGage : MonoBehaviour {
	float combogage=0;
	public int comboCount=1;
	bool comboStart;   //コンボが続いているかどうか
	GameObject magText;   //コンボマグ表示 1.3など
	ScoreMag scoreMag;   //コンボマグ表示 1.3など
	FollowMag followmag;   //コンボマグ表示 1.3など
	GameObject chainCount;
	ChainCountText chain;
	GameObject chainTx;
	ChainText ctext;
	
	// Use this for initialization
	void Start () {
		comboStart = false;
		// A tiny positive start value lets the first Update set the bar's scale before the value
		// drops below zero and is clamped.
		combogage = 0.00001f;
		comboCount = 1;
		magText 	= GameObject.Find ("MagText");      //オブジェクトを探してくる
		scoreMag 	= magText.GetComponent<ScoreMag>(); 	//オブジェクト情報を登録
		followmag 	= magText.GetComponent<FollowMag>(); 	
		
		chainCount 	= GameObject.Find ("ChainCountText");      //オブジェクトを探してくる
		chain 		= chainCount.GetComponent<ChainCountText>();
		chainTx 	= GameObject.Find ("ChainText");      //オブジェクトを探してくる
		ctext 		= chainTx.GetComponent<ChainText>();
		
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log("comboGage = " + combogage);
		
		if (combogage > 0) {
			transform.localScale = new Vector3(combogage,3f,1f);
			// At 0.018 per frame, a full gauge of 3 lasts about 167 frames.
			combogage -= 0.018f;
		}
		
		if (combogage < 0f) {
			combogage = 0;
			transform.localScale = new Vector3(0f,3f,1f);
		}
		
		
		// comboStart makes gage0 run once per combo, not every frame the gauge sits at zero.
		if (combogage <= 0f && comboStart == true) {
			gage0();
		}
	}
	
	public void gage0(){
		
		// The bar is pushed back to z 10.5 here and brought forward to 0.1 when a combo starts.
		transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,10.5f);  //手前にあるeffectの後ろに表示
		comboStart = false;
		comboCount = 1;                       //コンボ数リセット
		scoreMag.hide ();                     //表示隠す
		chain.chainEnd();
		ctext.chainEnd();
		combogage = 0;
	}
	
	public void combo(){     //コンボぱーつ獲得時に呼ばれるよ
		if (comboStart == false) {                       //コンボ減らないようにする
			transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,0.1f);   //手前に表示
		}
		// The count is passed before it is incremented, so the first pickup shows "100" and leaves
		// comboCount at 2.
		scoreMag.appear (comboCount);                   //値渡して、表示する
		chain.chain();
		ctext.chain();
		followmag.setText();
		comboCount += 1;    
		combogage = 3f;							//コンボ数を追加
		comboStart = true;
	}
	
	public void redCoinCombo(){     //コンボぱーつ獲得時に呼ばれるよ
		if (comboStart == false) {                       //コンボ減らないようにする
			transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,0.1f);   //手前に表示
		}
		scoreMag.redAppear (comboCount);                   //値渡して、表示する
		chain.chain();
		ctext.chain();
		followmag.setText();
		comboCount += 1;    
		combogage = 3f;							//コンボ数を追加
		comboStart = true;
	}
}
