/*
 * Runs the title, menu, tutorial, result and achievement screens through Engine and checks the
 * loaded level, texts, PlayerPrefs, the boards and how often a line was reported. Load runs two
 * frames: the first ends by building the level, and the second gives its scripts Awake, Start and
 * one Update. Wait runs 50 frames a second, so the waits bracket when a fade ends and the next
 * level loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : Play {
	[Fact]
	public void TitleFadesToTheMenuAfterFiveSeconds() {
		Load("title");
		// Wait(4.5f) is 225 frames; with the next 50, the title must still be loaded after 4.5 s
		// and replaced by 5.5 s.
		Engine.Wait(4.5f);
		Assert.Equal("title", Level);
		Engine.Wait(1f);
		Assert.Equal("titleMenu", Level);
	}

	[Fact]
	public void MenuMusicReplaysSurvivesLoadsAndEnds() {
		Load("titleMenu");
		Engine.Wait(31f);
		// Said counts reported lines ending in the text, so this expects two plays in 31 s, with
		// Levels setting bgmTime to 30.
		Assert.Equal(2, Said("sound titleBGM"));
		Load("achievement");
		Load("titleMenu");
		// The second titleMenu build adds another BGMObject, yet only one may remain after the
		// loads.
		Assert.Single(Engine.Live, go => go.name == "BGMObject");
		Music.Instance.BGMEnd();
		Engine.Wait(31f);
		Assert.False(Music.Instance);
		Assert.Equal(2, Said("sound titleBGM"));
	}

	[Fact]
	public void StartEndsTheMusicAndASecondTapDuringTheFadeDoesNothing() {
		Load("titleMenu");
		Engine.Tap("Button");
		Engine.Wait(1f);
		Engine.Tap("AchievementButton");
		Engine.Wait(0.6f);
		Assert.Equal("stage", Level);
		Assert.False(Music.Instance);
		// The achievement tap falls inside the start fade, so no achievement load may be reported
		// at all.
		Assert.Equal(0, Said("level achievement"));
	}

	[Theory]
	[InlineData("titleMenu", "AchievementButton", "achievement")]
	[InlineData("titleMenu", "tutorialButton", "tutorial")]
	[InlineData("result", "button", "titleMenu")]
	[InlineData("result", "buttonRetry", "stage")]
	public void ButtonsFadeToTheirScreens(string level, string button, string next) {
		Load(level);
		Engine.Tap(button);
		Engine.Wait(1.6f);
		Assert.Equal(next, Level);
	}

	[Fact]
	public void RankingShowsWhatTheResultPosted() {
		PlayerPrefs.SetInt("Score", 500);
		Load("result");
		Load("titleMenu");
		Engine.Tap("RankingButton");
		// AppCCloud.boards is a SortedDictionary, so the line lists board ids in ascending order,
		// each value in 0.## form.
		Assert.Equal(1, Said("ranking 1520: 500, 1522: 0, 1523: 0"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ExitButtonAndBackKeyQuitFromTheMenu(bool backKey) {
		Load("titleMenu");
		if (backKey) Engine.Back();
		else Engine.Tap("ExitButton");
		Assert.Equal(1, Said("quit"));
	}

	[Fact]
	public void TutorialPagesGoAndComeBackAndTheLastNextFadesOnce() {
		Load("tutorial");
		Engine.Tap("backButton");
		Assert.Equal(0f, GameObject.Find("tuto1").transform.position.x);
		for (int i = 0; i < 3; i++) Engine.Tap("nextButton");
		Assert.All(new[] { "tuto1", "tuto2", "tuto3" }, name => Assert.Equal(-20f, GameObject.Find(name).transform.position.x));
		Engine.Tap("backButton");
		Assert.Equal(new Vector3(0f, 1f, -1.5f), GameObject.Find("tuto3").transform.position);
		Engine.Tap("nextButton");
		Engine.Tap("nextButton");
		Engine.Wait(0.5f);
		Engine.Tap("nextButton");
		Engine.Wait(0.6f);
		Assert.Equal("titleMenu", Level);
	}

	[Theory]
	[InlineData(500, 400, 12.5f, 20f, 500, 20f)]
	[InlineData(300, 400, 25f, 20f, 400, 25f)]
	public void ResultKeepsOnlyHigherBestsAndPostsThem(int score, int highScore, float time, float bestTime, int newHigh, float newBest) {
		PlayerPrefs.SetInt("Score", score);
		PlayerPrefs.SetInt("highScore", highScore);
		PlayerPrefs.SetFloat("Time", time);
		PlayerPrefs.SetFloat("bestTime", bestTime);
		PlayerPrefs.SetInt("Croquette", 3);
		Load("result");
		Assert.Equal(score.ToString(), Find<TextMesh>("ResultScore").text);
		Assert.Equal(time.ToString("F2"), Find<TextMesh>("TimeText").text);
		Assert.Equal(newHigh, PlayerPrefs.GetInt("highScore"));
		Assert.Equal(newBest, PlayerPrefs.GetFloat("bestTime"));
		// Values follow the ids' order: high score, best time, then the board the test ties to
		// Croquette 3.
		Assert.Equal(new[] { newHigh, newBest, 630f }, AppCCloud.boards.Values);
	}

	[Theory]
	[InlineData("result", "stage")]
	[InlineData("achievement", "titleMenu")]
	public void BackKeyLeavesByOneFade(string level, string next) {
		Load(level);
		Engine.Back();
		Engine.Wait(2f);
		Assert.Equal(next, Level);
		Assert.Equal(1, Said("level " + next));
	}

	[Fact]
	public void AchievementsShowTheBestsAndTheVoiceWaits() {
		PlayerPrefs.SetInt("highScore", 1234);
		PlayerPrefs.SetFloat("bestTime", 56.7f);
		PlayerPrefs.SetInt("maxCount", 8);
		Load("achievement");
		Assert.Equal(new[] { "1234", "56.70", "8" }, new[] { "HighScoreText", "BestTimeText", "MaxChainText" }.Select(name => Find<GUIText>(name).text));
		Engine.Tap("UnityChan2D");
		Engine.Wait(1f);
		Engine.Tap("UnityChan2D");
		// The taps come 1.02 s and then 1.44 s after the first, so the voice stays blocked longer
		// than the first gap and shorter than the second.
		Assert.Equal(1, Said("sound voice01"));
		Engine.Wait(0.4f);
		Engine.Tap("UnityChan2D");
		Assert.Equal(2, Said("sound voice01"));
		Engine.Tap("ReturnCapsule");
		Engine.Wait(1.6f);
		Assert.Equal("titleMenu", Level);
	}
}
