/*
 * Drives the runner. Update reads taps and sets flags, FixedUpdate applies the first jump's force,
 * and the collision callbacks clear the flags on landing. A second tap in the air gives a smaller
 * jump with a spin. The player is pushed forward toward x = 0.15 while dashing is allowed. Pickups
 * are reported to the Score, Stamina and comboGage objects found by name at start, and touching a
 * dead-tagged object saves the totals and loads the result scene.
 */
using UnityEngine;
using System.Collections;

public class PlayerController : MonoBehaviour {
	
	/// <summary>
	/// Taps allowed before the next landing; the landing handlers reset jumpCount to 0.
	/// </summary>
	private const int MAX_JUMP_COUNT = 2;
	/// <summary>
	/// Degrees turned per frame of the spin; radianCount = 360 / radian, so a value of 10 completes
	/// a turn in 36 frames.
	/// </summary>
	public float radian = 1.0f;
	private float radianCount;
	private int jumpCount;
	public float jump = 500;
	private bool isJump;
	private bool isRunning;
	private int rotateCount = 1;
	private bool airJump;	
	private Animator animator;
	private AudioSource[] audioSources;
	private bool normalSpeed;
	private bool playable;
	private bool firstJump;
	/// <summary>
	/// While false, the player drifts back 0.01 per frame and cannot dash forward.
	/// </summary>
	private bool dushable;
    private GameObject stamina;
    private GameObject score;
    private Stamina recover;
    private Score SCORE;
    private int totalCroquette;
    private GameObject combogage;
    private comboGage gage;
	public GUIText timerText;
	private float timer;
	public AudioClip sound01;
	public AudioClip sound02;
	public AudioClip coin_get;
    public AudioClip sound03;

	// Use this for initialization
	void Start () {
		reset ();
		radianCount = (360.0f / radian);
		dushable = true;
		// Accumulates across runs and is written back only when the player dies.
		totalCroquette = PlayerPrefs.GetInt ("Croquette");
		animator = GetComponent<Animator> ();
        stamina = GameObject.Find("staminaBar");
        recover = stamina.GetComponent<Stamina>();
        score = GameObject.Find("SCORE");
        SCORE = score.GetComponent<Score>();
        combogage = GameObject.Find("comboBar");
        gage = combogage.GetComponent<comboGage>();
	}
	
	// Update is called once per frame
	void Update () {
		if (playable) {
			timer += Time.deltaTime;
			timerText.text = timer.ToString ("F2");
		}
		// Pulls the player back to z = 0.1 whenever it drifts below -1.
		if(transform.localPosition.z < -1){
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y,0.1f);
		}
		if (!dushable) {
			transform.Translate (-0.01F, 0, 0);
		}

		if (airJump) {
			rotation();
			if (rotateCount == radianCount) {
				airJump = false;
				rotateCount = 0;
			}
		}

		// Dashing happens only left of x = 0.15, while running and not touching a block; it tells
		// Stamina canRun, moves 0.04 per frame and plays the animation at 1.6 times speed.
		if (transform.position.x < 0.15f && dushable) {
			if (isRunning && !normalSpeed) {
                Stamina s = stamina.GetComponent<Stamina>();
                s.canRun();
				transform.Translate (0.04F, 0, 0);
				animator.speed = 1.6f;
			} else {
                Stamina s = stamina.GetComponent<Stamina>();
                s.notCanRun();
				animator.speed = 1.0f;
			}
		} else {
            Stamina s = stamina.GetComponent<Stamina>();
            s.notCanRun();
            animator.speed = 1.0f;
		}

		if (Input.GetMouseButtonDown (0) && jumpCount < MAX_JUMP_COUNT && playable) {
			animator.SetBool ("blockDown", false);
			// The first-jump sound plays only from the ground; the second jump uses sound02.
			if(jumpCount == 0){
				audio.PlayOneShot (sound01);
			}
			isJump = true;
			isRunning = false;
			// For 0.5 seconds, through WaitForIt, block contacts are not treated as landings, so
			// brushing a block at takeoff does not restore jumps.
			firstJump = true;
			StartCoroutine (WaitForIt ());

			// The mid-air jump zeroes velocity so the force is not added to the current fall, then
			// pushes with 5/6 of jump, for example 500 becomes about 416.7; clearing isJump stops
			// FixedUpdate from adding the first-jump force as well.
			if (jumpCount == 1) {				
				rigidbody2D.velocity = Vector3.zero;
				rigidbody2D.AddForce(Vector2.up*5f*jump/6f);
				jumpCount = jumpCount + 1;
				audio.PlayOneShot (sound02);				
				firstJump = false;
				isJump = false;
				airJump = true;
				animator.SetTrigger ("secondJump");
			}
		}
	}

	/// <summary>
	/// The first jump's force is applied here in the physics step, and jumpCount rises only then,
	/// so it stays 0 until this runs.
	/// </summary>
	void FixedUpdate() {
		if (isRunning) {
			animator.SetBool ("isJump", false);
			animator.SetBool ("isRunning", true);
		}
		if (isJump) {
			animator.SetBool ("isRunning", false);
			animator.SetBool ("isJump", true);
			rigidbody2D.AddForce(Vector2.up*jump);
			jumpCount = jumpCount + 1;
			isJump = false;
		}
	}

	void OnCollisionEnter2D(Collision2D collision) {
		if (collision.gameObject.tag.Equals ("earth")) {
			animator.SetBool ("blockDown", false);
			firstJump = false;
			isRunning = true;
			jumpCount = 0;
					
			// Turns the remaining radian*(radianCount - rotateCount) degrees to finish the spin;
			// with radian 10 and rotateCount 20 that is -160. When no spin is active, rotateCount
			// is 0 and the full -360 leaves the facing unchanged.
			if (rotateCount<radianCount){
				airJump = false;
				transform.Rotate (0, -radian*(radianCount -  rotateCount), 0);
				rotateCount = 0;

			}
			
		}
		if (collision.gameObject.tag.Equals ("block")) {
			if(!firstJump){
				animator.SetBool ("blockDown", false);
				isRunning = true;
				jumpCount = 0;
				if (rotateCount<radianCount){
					airJump = false;
					transform.Rotate (0, -radian*(radianCount -  rotateCount), 0);
					rotateCount = 0;
				}
			}
		}
		// Stops the timer and input, saves the croquette total, time and score, then fades out
		// over one second to the result scene.
		if (collision.gameObject.tag.Equals ("dead")) {
			playable = false;
			PlayerPrefs.SetInt ("Croquette",totalCroquette);
            GameObject s = GameObject.Find("SCORE");
            Score sc = s.GetComponent<Score>();
			PlayerPrefs.SetFloat("Time",timer);
            sc.scoreSave();
			CameraFade.StartAlphaFade ( Color.white, false, 1.0f, 0.0F, () => { UnityEngine.Application.LoadLevel("result"); } );
		}
		if (collision.gameObject.tag.Equals ("croquette")) {
			Destroy(collision.gameObject);
		}

	}
	
	/// <summary>
	/// Pickups are triggers; each one updates the combo gauge or stamina and the score, plays a
	/// sound, and is destroyed so it counts once.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collision){
		if (collision.gameObject.tag.Equals ("coin")) {
			gage.combo();
            SCORE.getCoin();
			audio.PlayOneShot(coin_get);
			Destroy(collision.gameObject);
		}
		if (collision.gameObject.tag.Equals ("red_coin")) {
			gage.redCoinCombo();
            SCORE.getRedCoin();
			audio.PlayOneShot(coin_get);
			Destroy(collision.gameObject);
		}
		if (collision.gameObject.tag.Equals ("croquette")) {
            recover.getCroquette();
            SCORE.getCroquette();
            audio.PlayOneShot(sound03);
            totalCroquette = totalCroquette + 1;
			Destroy(collision.gameObject);
		}
	}

	/// <summary>
	/// Runs every physics step while the player touches a block, keeping dashing off.
	/// </summary>
	void OnCollisionStay2D(Collision2D collision) {
		if (collision.gameObject.tag.Equals ("block")) {
			normalSpeed = true;
            recover.notCanRun();
		}
	}
	void OnCollisionExit2D(Collision2D collision) {
		if (collision.gameObject.tag.Equals ("block")) {
			if(normalSpeed){
				normalSpeed = false;
			}
		}
		if (collision.gameObject.tag.Equals ("block")) {
			// Running off a block's edge switches to the blockDown animation and stops dashing
			// until the next landing.
			if(isRunning) {
				isRunning = false;
				animator.SetBool ("isRunning", false);
				animator.SetBool ("blockDown", true);
			}
		}
	}


	void rotation() {
		transform.Rotate (0, -radian, 0);
		rotateCount = rotateCount + 1;
	}

	IEnumerator WaitForIt() {
		yield return new WaitForSeconds (0.5f);
		firstJump = false;
	}
	/// <summary>
	/// Every BG-tagged object must carry MoveBG and every block-tagged object must carry MoveBlock,
	/// or GetComponent returns null and the call fails.
	/// </summary>
	void fast() {
		GameObject[] Chaser = GameObject.FindGameObjectsWithTag ("BG");
		foreach ( GameObject bg in Chaser ) {
			MoveBG move = bg.GetComponent<MoveBG> ();
			move.fast() ;
		}
		
		GameObject[] TagObject = GameObject.FindGameObjectsWithTag("block");
		
		foreach( GameObject block in TagObject ){
			MoveBlock mb = block.GetComponent<MoveBlock>();
			mb.fast() ;
		}
	}
	void normal() {
		GameObject[] Chaser = GameObject.FindGameObjectsWithTag ("BG");
		foreach ( GameObject bg in Chaser ) {
			MoveBG move = bg.GetComponent<MoveBG> ();
			move.normal() ;
		}
		GameObject[] TagObject = GameObject.FindGameObjectsWithTag("block");
		
		foreach( GameObject block in TagObject ){
			MoveBlock mb = block.GetComponent<MoveBlock>();
			mb.normal() ;
		}
	}
	/// <summary>
	/// Starts the run timer and enables jump input.
	/// </summary>
	public void gameStart()
	{
		animator.SetTrigger ("Start");
		playable = true;
	}
	public void canDush(){
		dushable = true;
	}
	public void notCanDush() {
		dushable = false;
	}
	
	private void reset(){
		timer = 0.0f;
	}
}
