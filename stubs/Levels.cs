// Stand-in for the game's Unity scenes: no scene files; one builder for each level that the code loads, making
// the objects that the scripts sit on, look up or are handed, with their inspector fields. Art is absent and a
// clip is a name. The earth's top is at y -3.5, the player stands on it, and spawned blocks rise above it.
using UnityEngine;

static class Levels {
	public static void Build(string level) {
		switch (level) {
		case "title": Make("Title").AddComponent<Title>(); break;
		case "titleMenu": titleMenu(); break;
		case "tutorial": tutorial(); break;
		case "stage": stage(); break;
		case "result": result(); break;
		case "achievement": achievement(); break;
		// An unknown name throws here, where Unity's LoadLevel logs an error and loads nothing.
		default: throw new System.ArgumentException("no level " + level + " in the build");
		}
	}

	static GameObject Make(string name, float x = 0f, float y = 0f, float z = 0f) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static GameObject Button(string name, float x, float y) {
		GameObject go = Make(name, x, y);
		go.AddComponent<Collider2D>().size = new Vector2(2f, 1f);
		return go;
	}

	static GUIText Text(string name, string text) {
		GUIText guiText = Make(name).AddComponent<GUIText>();
		guiText.text = text;
		return guiText;
	}

	// A collider tagged with its object's name, as the earth, the dead line and the prefabs are.
	static GameObject Tagged(GameObject go, float width, float height, bool isTrigger = false) {
		go.tag = go.name;
		Collider2D collider = go.AddComponent<Collider2D>();
		collider.size = new Vector2(width, height);
		collider.isTrigger = isTrigger;
		return go;
	}

	static void titleMenu() {
		GameObject bgm = Make("BGMObject");
		bgm.AddComponent<AudioSource>();
		Music music = bgm.AddComponent<Music>();
		music.bgm = new AudioClip("titleBGM");
		music.bgmTime = 30f;
		GameObject menu = Make("TitleMenu");
		menu.AddComponent<Animator>();
		menu.AddComponent<TitleMenu>();
		Button("Button", 0f, 0f);
		Button("AchievementButton", -4f, -2f);
		Button("tutorialButton", 0f, -2f);
		Button("RankingButton", 4f, -2f);
		Button("ExitButton", 7f, 4f);
	}

	static void tutorial() {
		Tutorial tutorial = Make("Tutorial").AddComponent<Tutorial>();
		tutorial.tuto1 = Make("tuto1", 0f, 1f, -2.5f);
		tutorial.tuto2 = Make("tuto2", 0f, 1f, -2f);
		tutorial.tuto3 = Make("tuto3", 0f, 1f, -1.5f);
		tutorial.tuto4 = Make("tuto4", 0f, 1f, -1f);
		Button("nextButton", 6f, -4f);
		Button("backButton", -6f, -4f);
	}

	static void stage() {
		Tagged(Make("earth", 0f, -4.5f), 40f, 2f);
		Tagged(Make("dead", -8f, 0f), 1f, 20f);
		GameObject player = Make("UnityChan", -2f, -2.75f);
		player.AddComponent<Collider2D>().size = new Vector2(1f, 1.5f);
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Animator>();
		player.AddComponent<AudioSource>();
		PlayerController controller = player.AddComponent<PlayerController>();
		controller.sound01 = new AudioClip("sound01");
		controller.sound02 = new AudioClip("sound02");
		controller.coin_get = new AudioClip("coin_get");
		controller.sound03 = new AudioClip("sound03");
		controller.timerText = Text("TimerText", "0.00");
		controller.timerText.fontSize = 13;
		controller.timerText.pixelOffset = new Vector2(10f, -10f);
		controller.timerText.gameObject.AddComponent<DensityGUITextBehaviour>();

		Make("staminaBar", -5f, 4.5f).AddComponent<Stamina>();
		GUIText score = Text("SCORE", "0");
		score.gameObject.AddComponent<Score>().scoreText = score;
		Make("comboBar", 5f, 4.5f).AddComponent<comboGage>();
		GameObject emptyBar = Make("emptyComboBar", 5f, 4.5f);
		emptyBar.AddComponent<Renderer>();
		emptyBar.AddComponent<emptyComboBar>();
		GameObject mag = Make("MagText");
		mag.AddComponent<TextMesh>();
		mag.AddComponent<Renderer>();
		mag.AddComponent<ScoreMag>();
		FollowMag followMag = mag.AddComponent<FollowMag>();
		followMag.objTarget = player;
		followMag.offset = new Vector2(1f, 1f);
		GUIText chainCount = Text("ChainCountText", "0");
		chainCount.gameObject.AddComponent<ChainCountText>().chainCountTx = chainCount;
		Text("ChainText", "CHAIN").gameObject.AddComponent<ChainText>();

		Make("StartBar").AddComponent<StartBar>();
		Text("StartText", "START").gameObject.AddComponent<StartText>();
		GameObject deadLine = Make("DeadLine", -8f, 0f);
		deadLine.AddComponent<Renderer>();
		deadLine.AddComponent<DeadLine>();
		Text("DeadLineText", "DEAD LINE").gameObject.AddComponent<DeadLineText>();
		GameObject stageMusic = Make("StageMusic");
		stageMusic.AddComponent<AudioSource>();
		MusicByStage music = stageMusic.AddComponent<MusicByStage>();
		music.bgm = new AudioClip("stageBGM");
		music.bgmTime = 30f;
		foreach (float x in new[] { 0f, 11.2f }) {
			GameObject bg = Make("BG", x, 0f, 4f);
			bg.tag = "BG";
			bg.AddComponent<MoveBG>();
		}
		Follow effect = Make("effect").AddComponent<Follow>();
		effect.objTarget = player;
		effect.offset = new Vector3(0f, -0.5f, -0.1f);

		BlockGenerate generator = Make("BlockGenerate").AddComponent<BlockGenerate>();
		generator.blockPrefab = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			generator.blockPrefab[i] = Tagged(new GameObject("block", false), 1f, 4f + i);
			generator.blockPrefab[i].AddComponent<MoveBlock>();
		}
		generator.coin = Tagged(new GameObject("coin", false), 0.5f, 0.5f, true);
		generator.coin.AddComponent<MoveCoin>();
		generator.redCoin = Tagged(new GameObject("red_coin", false), 0.5f, 0.5f, true);
		generator.redCoin.AddComponent<MoveCoin>();
		generator.curry_croquette = Tagged(new GameObject("croquette", false), 0.6f, 0.6f, true);
		generator.curry_croquette.AddComponent<MoveCroquette>();
	}

	static void result() {
		GameObject score = Make("ResultScore", 0f, 1f);
		score.AddComponent<TextMesh>();
		score.AddComponent<Result>();
		GameObject time = Make("TimeText", 0f, -0.5f);
		time.AddComponent<TextMesh>();
		time.AddComponent<ResultTime>();
		Button("button", -3f, -3f).AddComponent<ResultButton>();
		Button("buttonRetry", 3f, -3f).AddComponent<RetryButton>();
	}

	static void achievement() {
		HighScore highScore = Make("HighScore").AddComponent<HighScore>();
		highScore.highScore = Text("HighScoreText", "");
		highScore.bestTime = Text("BestTimeText", "");
		highScore.maxChain = Text("MaxChainText", "");
		GameObject chan = Button("UnityChan2D", 0f, 0f);
		chan.AddComponent<Animator>();
		chan.AddComponent<AudioSource>();
		chan.AddComponent<AchieveMent>().voice01 = new AudioClip("voice01");
		Button("ReturnCapsule", 6f, -4f);
	}
}
