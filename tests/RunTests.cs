/*
 * Exercises a run from start to end. It covers the tutorial blocking play, the start-screen tap,
 * taps, coins and falls, death and its summary, how the offer after death is chosen, distance
 * counting with saved bests and milestones, camera speed and lights, pause with its three-two-one
 * countdown, and restarting or leaving. Tests drive the static Engine by frames and simulated
 * input, then read PlayerPrefs, the Social and Advertisement stubs, texts and positions. Timings
 * are pinned by running just short of a moment and just past it. Engine.loads is compared before
 * and after an action to tell whether it reloaded.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RunTests {
	static Vector3 At(string name) { return Game.Find(name).transform.localPosition; }

	[Fact]
	public void PlayWaitsForTheTutorialAndStartsTheSelectedController() {
		Game.Boot();
		Game.Click("play");
		Assert.NotNull(Game.Find("gamestartscreen"));
		Assert.Equal(0, PlayerPrefs.GetInt("play"));
		Game.Click("close");
		// Closing moves the tutorial aside to x 10000 and howtoplay brings it back to 0; play is
		// refused while it is back.
		Assert.Equal(10000, At("tutorial").x);
		Game.Click("howtoplay");
		Assert.Equal(0, At("tutorial").x);
		Game.Click("play");
		Assert.NotNull(Game.Find("gamestartscreen"));
		Game.Click("close");
		Game.Click("play");
		Assert.True(Game.Find<character>("Player").gamestarted);
		Assert.Equal(1, PlayerPrefs.GetInt("play"));
		Assert.Null(Game.Find("gamestartscreen"));

		// A later start skips the tutorial; in the running mode the play button starts the runner.
		Engine.Load("Cafechoo");
		Engine.Frame(0.02f);
		// On a later load the tutorial starts at x 1000000, out of the way, instead of waiting for
		// close.
		Assert.Equal(1000000, At("tutorial").x);
		Engine.Load("running");
		Engine.Frame(0.02f);
		Game.Click("play");
		// The running scene's Player carries runningcharacter, and that controller is the one the
		// play button starts.
		Assert.True(Game.Find<runningcharacter>("Player").gamestarted);
	}

	[Fact]
	public void ATapOnTheStartScreenAnimatesThenEnablesPlayerAndCamera() {
		Game.Scene("start");
		Engine.Click();
		// The player is still disabled 1.58 s after the tap and enabled 0.04 s later, so the
		// animation holds it for about 1.6 s.
		Engine.Run(1.58f);
		Assert.True(Game.Find<Animator>("start").GetBool("play") && Game.Find<Animator>("title").GetBool("play"));
		Assert.False(Game.Find<character>("Player").enabled);
		Engine.Run(0.04f);
		Assert.True(Game.Find<character>("Player").enabled);
		Assert.True(Game.Find<camerascript>("Camera").enabled);
	}

	[Fact]
	public void TapsPushCoinsScoreAndAFallStopsPlay() {
		character hero = Game.Play();
		Engine.Click();
		Engine.Frame(0.02f);
		// Precision 3 rounds both values to three decimals, which tolerates float error in the
		// velocity the tap sets.
		Assert.Equal(-140, hero.GetComponent<Rigidbody>().velocity.y, 3);
		Assert.Equal(1, hero.GetComponent<AudioSource>().timesPlayed);
		Engine.Trigger(hero.gameObject, Game.Find("coin"));
		Engine.Frame(0.02f);
		Assert.Equal("1c", Game.Text("score"));
		Assert.Null(Game.Find("coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("play"));
		// Moving the hero to world y -5 is expected to end play within one frame.
		hero.transform.position = new Vector3(0, -5, 0);
		Engine.Frame(0.02f);
		Assert.Equal(0, PlayerPrefs.GetInt("play"));
	}

	[Fact]
	public void DeathSavesCoinsAndShowsTheGameOverScreen() {
		// Collecting one coin before dying lets the saved total and the summary's Coins:1c be told
		// apart from zero.
		Engine.Trigger(Game.Play().gameObject, Game.Find("coin"));
		Game.Kill(5);
		Assert.Equal(1, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Isdead"));
		Assert.Null(Game.Find("Player"));
		Assert.Equal(1, Game.Find<AudioSource>("diesound").timesPlayed);
		Assert.True(Game.Find("gameoverscreen").activeSelf);
		Assert.Equal(0, At("gameoverscreen").y);
		Assert.Equal("Max Distance:0m\nCoins:1c", Game.Text("gameoverdetails"));
		Assert.Equal(255, Game.Find<UnityEngine.UI.Image>("background").color.a);
	}

	[Fact]
	public void TheCharacterOfferFollowsTheCharacterState() {
		Game.Boot();
		// Apart from the offered character, only the saved playtime differs between the first two
		// deaths (199, then 300). States 0 to 4 are 0 after the first and 2 after the second,
		// while 5 and 6 are 2 after both.
		PlayerPrefs.SetInt("playtime", 199);
		Game.Die(1, 0);
		// With character 0 in state 0 the buy button sits at x 10000 while the summary is still
		// shown.
		Assert.Equal(10000, At("buybutton").x);
		Assert.StartsWith("Max Distance:0m", Game.Text("gameoverdetails"));
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 2, 2 }, Enumerable.Range(0, 7).Select(i => PlayerPrefs.GetInt("characterstate" + i)));

		PlayerPrefs.SetInt("playtime", 300);
		Game.Die(1, 1);
		Assert.Equal(new[] { 2, 2, 2, 2, 2, 2, 2 }, Enumerable.Range(0, 7).Select(i => PlayerPrefs.GetInt("characterstate" + i)));

		// Game.Output captures everything printed during the run. The test expects a message that
		// character.addcharacter could not be invoked, yet still expects the offer for unlocked
		// character 12 to appear.
		string log = Game.Output(() => Game.Die(1, 12));
		Assert.Contains("Trying to Invoke method: character.addcharacter couldn't be called.", log);
		Assert.Equal("Play", Game.Text("cost"));
		Assert.Equal(-220, At("buybutton").y);
		Assert.Equal(new Vector3(-19.7f, 7.5f, 13.52f), At("charactersads12(Clone)"));
		Assert.Equal(Game.Find("Camera").transform, Game.Find("charactersads12(Clone)").transform.parent);
		// The unlocked12 marker appears only after one more frame.
		Engine.Frame(0.02f);
		Assert.NotNull(Game.Find("unlocked12(Clone)"));

		Game.Die(1, 7);
		Assert.Equal("800c", Game.Text("cost"));
		Assert.NotNull(Game.Find("buycharacter(Clone)"));
	}

	[Fact]
	public void TheOtherOffersShowTheirBoxesAndWeatherAlternatesWithTheSummary() {
		Game.Boot();
		Game.Die(2);
		Assert.Equal("Your Gift", Game.Text("gifttype"));
		Assert.Equal(new Vector3(-19.7f, 5.8f, 12.8f), At("giftbox(Clone)"));
		Game.Die(3);
		Assert.Equal("Earn Free Coins", Game.Text("gifttype"));
		Assert.NotNull(Game.Find("adbox(Clone)"));
		Game.Die(4);
		Assert.Equal("Change weather", Game.Text("gifttype"));
		Assert.NotNull(Game.Find("weatherbox(Clone)"));
		Game.Replay();
		// With weather already set to 1 before the death, offer 4 is expected to show the summary
		// instead of the weather box and to clear the flag.
		PlayerPrefs.SetInt("weather", 1);
		Game.Kill(4);
		Assert.Null(Game.Find("weatherbox(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("weather"));
		Assert.StartsWith("Max Distance:", Game.Text("gameoverdetails"));
	}

	[Fact]
	public void AdOffersComeOnlyWithAnAdReadyAndNeverTheCurrentCharacter() {
		// Counts per ad readiness (row 0 not ready, row 1 ready) how often each adnumber from 0 to
		// 5 is picked over 300 seeds; an adnumber of 6 or more would throw out of range.
		var picked = new int[2, 6];
		for (int ready = 0; ready < 2; ready++)
			for (int seed = 0; seed < 300; seed++) {
				Game.Reset();
				Advertisement.isInitialized = ready == 1;
				// Set after Reset and before the load, so the generator sees character 3 as
				// current when it picks.
				PlayerPrefs.SetInt("currentcharacterid", 3);
				UnityEngine.Random.InitState(seed);
				Engine.Load("newscene");
				Engine.Frame(0.02f);
				randomgenerator generator = Game.Find<randomgenerator>("randomgenerator");
				picked[ready, generator.adnumber]++;
				Assert.False(generator.adnumber == 1 && generator.characternumber == 3);
			}
		// Offers 3 and 4 never appear without an ad ready, and with one ready each of 1 to 4
		// appears at least once.
		Assert.Equal(0, picked[0, 3] + picked[0, 4]);
		Assert.True(picked[1, 3] > 0 && picked[1, 4] > 0 && picked[1, 1] > 0 && picked[1, 2] > 0);
	}

	[Fact]
	public void MetresCountWhilePlayingWithBestsAndMilestones() {
		Game.Boot();
		// A collision before play adds nothing, so each of the 1000 collisions during play adds
		// exactly one metre.
		Engine.Collide(Game.Find("distance"), Game.Find("track"));
		Assert.Equal("0m", Game.Text("metres"));
		Game.Click("close");
		Game.Click("play");
		for (int i = 0; i < 1000; i++) Engine.Collide(Game.Find("distance"), Game.Find("track"));
		Assert.Equal("1000m", Game.Text("metres"));
		Assert.Equal("Max:1000m", Game.Text("max"));
		Assert.Equal(1000, PlayerPrefs.GetInt("Highest_distance1"));
		Assert.Equal(1000, PlayerPrefs.GetInt("maxdistance"));
		Assert.Equal(1000, PlayerPrefs.GetInt("totaldistance"));
		foreach (string metres in new[] { "10", "25", "50", "100", "200", "500", "1000" }) {
			Assert.Equal(1, PlayerPrefs.GetInt(metres + "m"));
			// Progress 100 is full completion in Social.ReportProgress, so each milestone up to
			// 1000 m is completed.
			Assert.Equal(100, Social.achievements["ACHIEVEMENT_ID_" + metres + "M"]);
		}
		Assert.Equal(1, PlayerPrefs.GetInt("50mleaderboard"));
		Assert.Equal(1, Social.scores["LEADERBOARD_ID_500M"]);

		// Not after death; the best stays for the next run.
		Engine.Trigger(Game.Find("Player"), Game.Find("enemy"));
		// No frame follows the enemy trigger, yet this collision already adds nothing, so counting
		// stops at once on death.
		Engine.Collide(Game.Find("distance"), Game.Find("track"));
		Assert.Equal(1000, PlayerPrefs.GetInt("totaldistance"));
		Engine.Load("Cafechoo");
		Engine.Frame(0.02f);
		Assert.Equal("Max:1000m", Game.Text("max"));
	}

	[Fact]
	public void TheCameraSpeedsUpInPlayAndTheLightGoesOut() {
		Game.Boot();
		Game.Click("close");
		float x = Game.Find("Camera").transform.position.x;
		Engine.Run(1);
		// Precision 1 rounds to one decimal; before play the camera moves left about 9 units a
		// second.
		Assert.Equal(x - 9, Game.Find("Camera").transform.position.x, 1);
		Assert.Equal(0.8f, Game.Find<Light>("Spotlight").intensity);
		Game.Click("play");
		Engine.Frame(0.02f);
		Assert.Equal(0, Game.Find<Light>("Spotlight").intensity);
		Engine.Run(10);
		// Ten seconds of play bring the saved speed to -10, that is 10 units a second leftward;
		// ten more leave it at -10, so that is the limit.
		Assert.Equal(-10, PlayerPrefs.GetFloat("speed"));
		x = Game.Find("Camera").transform.position.x;
		Engine.Run(1);
		Assert.Equal(x - 10, Game.Find("Camera").transform.position.x, 1);
		Engine.Run(10);
		Assert.Equal(-10, PlayerPrefs.GetFloat("speed"));
		Engine.Trigger(Game.Find("Player"), Game.Find("enemy"));
		Engine.Frame(0.02f);
		Assert.Equal(0.8f, Game.Find<Light>("Spotlight").intensity);
	}

	[Fact]
	public void PauseOnlyInALiveRunAndResumeAfterThreeTwoOne() {
		Game.Boot();
		int loads = Engine.loads;
		Game.Click("close");
		// Pressing pause before play has started must not show the play image.
		Game.Click("pause");
		GameObject image = Game.Find<pause_play>("pause").playimage;
		Assert.False(image.activeSelf);
		Game.Click("play");
		// In a live run Escape pauses instead of restarting, as the unchanged load count shows.
		Engine.Key(KeyCode.Escape);
		Engine.Frame(0.02f);
		character hero = Game.Find<character>("Player");
		Assert.False(hero.gamestarted);
		Assert.Equal(0, PlayerPrefs.GetInt("play"));
		Assert.True(image.activeSelf);
		Assert.Equal(loads, Engine.loads);

		Game.Click("continue");
		var shown = new[] { Game.Text("count") }.ToList();
		// Each half second the count advances: 2 at 0.5 s, 1 at 1.0 s, and at 1.5 s the count
		// object is gone, so the null check keeps the list at three and play turns 1.
		for (int i = 0; i < 3; i++) {
			Assert.Equal(0, PlayerPrefs.GetInt("play"));
			Engine.Run(0.5f);
			if (Game.Find("count") != null) shown.Add(Game.Text("count"));
		}
		Assert.Equal(new[] { "3", "2", "1" }, shown);
		Assert.Equal(1, PlayerPrefs.GetInt("play"));
		Assert.True(hero.gamestarted);

		Engine.Trigger(hero.gameObject, Game.Find("enemy"));
		Engine.Frame(0.02f);
		Game.Click("pause");
		// After death the pause button puts the play image at y 1700 instead of pausing.
		Assert.Equal(1700, At("playimage").y);
	}

	[Fact]
	public void ResumingFromTheChooserCountsDownAndClosesIt() {
		Game.Play();
		Game.Click("choosecharacter");
		Game.Click("charactercontinue");
		Assert.Equal("3", Game.Text("count"));
		// One second in, the count reads 1 and play is still 0; the run resumes by 1.5 s, the same
		// three half-second steps as the pause countdown.
		Engine.Run(1);
		Assert.Equal("1", Game.Text("count"));
		Assert.Equal(0, PlayerPrefs.GetInt("play"));
		Engine.Run(0.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("play"));
		Assert.Null(Game.Find("choosecharactergameobject(Clone)"));
	}

	[Fact]
	public void RestartByButtonEscapeOrTapAndGoToTheLastLevel() {
		Game.Play();
		int loads = Engine.loads;
		Engine.Key(KeyCode.Escape);
		Engine.Frame(0.02f);
		Assert.Equal(loads, Engine.loads);
		// The first Escape only paused; a second Escape reloads the current level, Cafechoo.
		Engine.Key(KeyCode.Escape);
		Engine.Frame(0.02f);
		Assert.Equal(loads + 1, Engine.loads);
		Assert.Equal("Cafechoo", Application.loadedLevelName);
		Game.Replay();
		Engine.Key(KeyCode.Escape);
		Engine.Frame(0.02f);
		Game.Click("restart");
		// Replay's Engine.Load is one load and restart another, taking the count from loads + 1 to
		// loads + 3.
		Assert.Equal(loads + 3, Engine.loads);

		Game.Die(5);
		Engine.Key(KeyCode.Escape);
		Engine.Frame(0.02f);
		// Die reloads through Replay (loads + 4), and Escape after death reloads again (loads +
		// 5).
		Assert.Equal(loads + 5, Engine.loads);
		Game.Die(5);
		Game.Click("retry");
		Game.Die(5);
		Engine.Tap(Game.Find("reload"));
		Engine.Frame(0.02f);
		// Each Die adds one load through Replay, and retry and the reload tap add one each: 5 + 2
		// + 2 = 9.
		Assert.Equal(loads + 9, Engine.loads);

		Game.Die(5);
		Game.Click("gotogame");
		// gotogame is expected to load snowarea here and, once levelname is set to Owl, the saved
		// level instead.
		Assert.Equal("snowarea", Application.loadedLevelName);
		PlayerPrefs.SetString("levelname", "Owl");
		Game.Die(5);
		Game.Click("gotogame");
		Assert.Equal("Owl", Application.loadedLevelName);
	}
}
