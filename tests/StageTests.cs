/*
 * Plays the stage through Engine. Stage loads it and, unless spawns are wanted, destroys the block
 * generator's object, which stops its messages at once and removes it at the end of the next
 * frame. Spawn clones a prefab, which is live at once, and runs one frame; in that frame the clone
 * gets Awake and Start, and the physics step sends trigger messages for any overlap with the
 * player. Tests then read scores, texts, bar scales, PlayerPrefs and reported sounds.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StageTests : Play {
	BlockGenerate generator;

	static Transform Player => GameObject.Find("UnityChan").transform;

	// Without spawns, only what a test gives the player touches it.
	void Stage(bool spawns = false) {
		Load("stage");
		generator = Find<BlockGenerate>("BlockGenerate");
		if (!spawns) UnityEngine.Object.Destroy(generator.gameObject);
	}

	static GameObject Spawn(GameObject prefab, Vector3 position) {
		GameObject clone = (GameObject)UnityEngine.Object.Instantiate(prefab, position, Quaternion.identity);
		Engine.Frame();
		return clone;
	}

	[Fact]
	public void StartBlinksForTwoSecondsThenThePlayStartsAndTheMusicLoops() {
		Stage();
		HashSet<bool> lineShown = new HashSet<bool>(), textShown = new HashSet<bool>();
		for (int i = 0; i < 50; i++) {
			Engine.Frame();
			// Fifty frames make one second; each set gathering both true and false shows that the
			// renderer and the text were switched on and off.
			lineShown.Add(Find<Renderer>("DeadLine").enabled);
			textShown.Add(Find<GUIText>("StartText").enabled);
		}
		Assert.Equal(2, lineShown.Count);
		Assert.Equal(2, textShown.Count);
		Engine.Wait(1.1f);
		// GameObject.Find gives plain null for a removed object, so Assert.Null holds.
		Assert.All(new[] { "StartBar", "StartText", "DeadLine", "DeadLineText" }, name => Assert.Null(GameObject.Find(name)));
		Assert.True(Find<Animator>("UnityChan").parameters["Start"]);
		Engine.Wait(29f);
		Assert.Equal(2, Said("sound stageBGM"));
	}

	[Fact]
	public void TapJumpsTwiceInTheAirNotThreeTimesAndLandingAllowsJumpsAgain() {
		Stage();
		Engine.Wait(2.5f);
		Assert.True(Player.position.x > 0.1f);
		// Tap with no name aims at (0, 100), above every collider on this stage, so it counts as a
		// tap on empty space.
		Engine.Tap();
		Engine.Wait(0.1f);
		Engine.Tap();
		Engine.Frame();
		Rigidbody2D body = Find<Rigidbody2D>("UnityChan");
		float rising = body.velocity.y;
		Engine.Tap();
		// Without lift from the third tap, one frame of gravity lowers velocity.y by 9.81 × 0.02 ≈
		// 0.196, so it ends below rising.
		Assert.True(body.velocity.y < rising);
		Assert.Equal(1, Said("sound sound01"));
		Assert.Equal(1, Said("sound sound02"));
		Assert.NotEqual(0f, Player.eulerAngles.y);
		Engine.Wait(2.5f);
		Engine.Tap();
		Assert.Equal(2, Said("sound sound01"));
	}

	[Fact]
	public void BlocksAndItemsScrollFasterLaterAndGoPastTheLeftEdge() {
		Stage(true);
		// Removing the dead collider at x -8 means the player cannot touch it while the 14 s pass.
		UnityEngine.Object.Destroy(GameObject.Find("dead"));
		Engine.Wait(14f);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("block"));
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("coin"));
		Assert.Contains(GameObject.FindGameObjectsWithTag("BG"), bg => bg.transform.position.x > 10f);
		Assert.Equal(Player.position.y - 0.5f, GameObject.Find("effect").transform.position.y);
		GameObject block = Spawn(generator.blockPrefab[0], new Vector3(10f, -5.24f, 0f));
		// After Spawn's one frame the block has moved 0.062 and the coin below 0.052, that is 3.1
		// and 2.6 units a second at this point, checked to four decimal places.
		Assert.Equal(10f - 0.062f, block.transform.position.x, 4);
		GameObject coin = Spawn(generator.coin, new Vector3(10f, 0f, 0f));
		Assert.Equal(10f - 0.052f, coin.transform.position.x, 4);
		GameObject leaving = Spawn(generator.coin, new Vector3(-6.38f, 0f, 0f));
		Engine.Frame();
		// The coin spawned at x -6.38 must be destroyed within its two frames; a destroyed object
		// tests false.
		Assert.False(leaving);
	}

	[Fact]
	public void CoinsScoreByComboAndTheChainEndsWhenTheGaugeDrains() {
		Stage();
		// At Player.position the coin's 0.5 box overlaps the player's 1 by 1.5 box, so the trigger
		// fires within Spawn's frame.
		Spawn(generator.coin, Player.position);
		Assert.Equal(100, Find<Score>("SCORE").score);
		Assert.Equal("100", Find<TextMesh>("MagText").text);
		Spawn(generator.coin, Player.position);
		Assert.Equal(210, Find<Score>("SCORE").score);
		Assert.Equal("110", Find<TextMesh>("MagText").text);
		Spawn(generator.redCoin, Player.position);
		// The score steps of 100, 110 and 1200 match the multiplier text shown after each pickup.
		Assert.Equal(1410, Find<Score>("SCORE").score);
		Assert.Equal("1200", Find<TextMesh>("MagText").text);
		Assert.Equal("3", Find<GUIText>("ChainCountText").text);
		Assert.True(Find<GUIText>("ChainText").enabled);
		Engine.Wait(3.5f);
		Assert.False(Find<GUIText>("ChainCountText").enabled);
		Assert.False(Find<Renderer>("MagText").enabled);
		// After 3.5 s the chain has ended and its length 3 is stored; the later chain of 1 leaves
		// maxCount at 3.
		Assert.Equal(3, PlayerPrefs.GetInt("maxCount"));
		Spawn(generator.coin, Player.position);
		Assert.Equal("100", Find<TextMesh>("MagText").text);
		Assert.Equal(3, PlayerPrefs.GetInt("maxCount"));
	}

	[Fact]
	public void CroquettesScoreAndRefillStaminaUpToTwentyAndDashingDrainsIt() {
		Stage();
		Transform bar = GameObject.Find("staminaBar").transform;
		Engine.Wait(1.5f);
		Assert.True(bar.localScale.x < 16.5f);
		Spawn(generator.curry_croquette, Player.position);
		Assert.Equal(30, Find<Score>("SCORE").score);
		Assert.Equal(1, Said("sound sound03"));
		Engine.Frame();
		// One frame after the croquette the bar reads 19.9 to 20, so it is refilled but held at
		// twenty.
		Assert.InRange(bar.localScale.x, 19.9f, 20f);
		Engine.Wait(30f);
		float before = bar.localScale.x;
		Spawn(generator.curry_croquette, Player.position);
		Engine.Frame();
		Assert.InRange(bar.localScale.x, before + 8.9f, before + 9f);
	}

	[Fact]
	public void ScoreAndTimerCountFromTheStart() {
		Stage();
		Engine.Wait(5.5f);
		Assert.Equal("30", Find<GUIText>("SCORE").text);
		// A timer near 3.5 after 5.54 s on the stage means it began about two seconds in, when the
		// start objects are gone.
		Assert.InRange(float.Parse(Find<GUIText>("TimerText").text), 3.4f, 3.6f);
	}

	[Fact]
	public void WithoutStaminaThePlayerDriftsToTheDeadLineAndTheRunIsSaved() {
		PlayerPrefs.SetInt("Croquette", 2);
		Stage();
		Spawn(generator.curry_croquette, Player.position);
		Engine.Wait(60f);
		Assert.Equal("result", Level);
		Assert.Equal(3, PlayerPrefs.GetInt("Croquette"));
		Assert.InRange(PlayerPrefs.GetFloat("Time"), 38f, 43f);
		Assert.Equal(PlayerPrefs.GetInt("Score").ToString(), GameObject.Find("ResultScore").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void DensityScalesTheTimerTextSize() {
		Stage();
		// Screen.dpi 240 over 160 gives a density of 1.5: font 13 × 1.5 = 19.5 shows as 19, and
		// offset 10 becomes 15.
		Assert.Equal(19, Find<GUIText>("TimerText").fontSize);
		Assert.Equal(15f, Find<GUIText>("TimerText").pixelOffset.x);
	}
}
