/*
 * Spawns obstacles and pickups at x = 10. Update counts down a random timer and then places one of
 * the first four block prefabs. Two endless coroutines each wait their own random delay before
 * spawning a croquette or a coin.
 */
using UnityEngine;
using System.Collections;

public class BlockGenerate : MonoBehaviour {
	public GameObject[] blockPrefab;
	public GameObject curry_croquette;
	public GameObject coin;
	public GameObject redCoin;
	private float intervalTimer = 4.0F;
	private float timer;
	private int prefabNumber;
	private int redCoinAppear;
	private float croquetteTime;
	private float croquettePosition;
	private float coinTime;
	private float coinPosition;
	private float redCoinPosition;

	// Use this for initialization
	void Start () {
		// The first block can appear after as little as 0.5 seconds, while later gaps are drawn
		// from 1 to 4 seconds.
		timer = Random.Range (0.5F, intervalTimer);
		StartCoroutine (GenerateCroquette ());
		StartCoroutine (GenerateCoin ());
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if (timer <= 0) {
			// The integer Random.Range excludes its upper bound, so this picks index 0 to 3, and
			// blockPrefab must hold at least four entries.
			prefabNumber = Random.Range (0, 4);
			Instantiate (blockPrefab [prefabNumber], new Vector3 (10.0f, -5.24f, 0f), Quaternion.identity);	
			timer = Random.Range (1.0f, intervalTimer);
		}
	}
	IEnumerator GenerateCroquette()
	{
		while (true) {
			croquetteTime = Random.Range (5F, 10F);
			yield return new WaitForSeconds (croquetteTime * 1.0F);
			generateCroquette ();
		}
	}

	IEnumerator GenerateCoin()
	{
		while (true) {
			coinTime = Random.Range (0.5F, 2F);
			yield return new WaitForSeconds (coinTime * 1.0F);
			generateCoin ();
		}
	}

	void generateCroquette()
	{
		croquettePosition = Random.Range (-2.0F, 3.5F);
		Instantiate (curry_croquette, new Vector3 (10, croquettePosition, 0f), Quaternion.identity);
	}

	void generateCoin()
	{
		// Values run from 0 to 19, so only 19 gives a red coin, a 1 in 20 chance per spawn, placed
		// in the narrow 3.0 to 3.6 band of y.
		redCoinAppear = Random.Range (0, 20);
		if(redCoinAppear == 19){
			redCoinPosition = Random.Range(3.0F, 3.6F);
			Instantiate (redCoin, new Vector3(10, redCoinPosition, 0f), Quaternion.identity);
		}else{
			coinPosition = Random.Range (-2.0F, 3.5F);
			Instantiate (coin, new Vector3 (10, coinPosition, 0f), Quaternion.identity);
		}
	}
}
