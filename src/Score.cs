/*
 * Keeps the run's integer score and shows it on a GUIText every frame. After a 2 s delay it adds
 * 10 points per second and raises speedPlus by 0.002 every 10 s. Pickups add bonuses scaled by the
 * comboGage count.
 */
using UnityEngine;
using System.Collections;

public class Score : MonoBehaviour {
	public GUIText scoreText;
	public int score=0;
	public float speedPlus=0f;
	float Mag;   //コンボのマグニチュード
	GameObject combo;
	comboGage comboMag;
	

	//Use this for initialization
	void Start () {
		score = 0;
		scoreText.text = "0";
		combo = GameObject.Find ("comboBar");
		comboMag = combo.GetComponent<comboGage>();
		StartCoroutine (WaitForIt ()); 

	}
	
	//Update is called once per frame
	void Update () {
		scoreText.text = score.ToString ();
	}

	IEnumerator scoreGet(){
		while (true) {
			yield return new WaitForSeconds(1f);
			score+=10;
		}
	}

	IEnumerator WaitForIt ()
	{
		yield return new WaitForSeconds (2);
		StartCoroutine (scoreGet ());
		StartCoroutine (plusSpeed()); 
	}

	public void scoreSave(){
		PlayerPrefs.SetInt ("Score",score);
	}

	public void getCroquette(){
		score += 30;

	}

	public void getCoin(){

		// Example: with comboCount 3, a coin adds 80 + 30 = 110 and a red coin adds 1100.
		score += 80 + comboMag.comboCount*10; //コンボ数に応じてスコア加算
	}

	public void getRedCoin(){
		score += (80 +  comboMag.comboCount*10)*10;  //スーパーコイン
	}
	
	IEnumerator plusSpeed(){
		while (true) {
			yield return new WaitForSeconds (10f);
			speedPlus += 0.002f;
		}
	}
}
