/*
 * Drives the Cafechoo, start, newscene, running and older scenes with the Engine stepping helpers,
 * then checks positions, velocities, animator parameters, particle states and time scale. At reads
 * an object's world position by name. Near compares two vectors one component at a time to three
 * decimal places, so small float drift from physics steps does not fail a check. Timed switches
 * are checked with one Run just before the expected moment and another just after it.
 */
using UnityEngine;
using Xunit;

public class TrackTests {
	static Vector3 At(string name) { return Game.Find(name).transform.position; }

	static void Near(Vector3 expected, Vector3 actual) {
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	[Fact]
	public void TheTrackSpawnsMovesAndRemovesPieces() {
		Game.Scene("Cafechoo");
		// Hitting the distance marker spawns no piece. Only the repeat marker spawns one, placing
		// the clone at x -13.56.
		Engine.Collide(Game.Find("track"), Game.Find("distance"));
		Assert.Null(Game.Find("trackpiece(Clone)"));
		Engine.Collide(Game.Find("track"), Game.Find("repeat"));
		Assert.Equal(new Vector3(-13.56f, 0, 0), At("trackpiece(Clone)"));
		// A coin that passes the repeat trigger moves to z 10. A coin that enters deltescene is
		// destroyed, and it is only gone after the frame ends, because Unity defers Destroy until
		// then.
		Engine.Trigger(Game.Find("repeat"), Game.Find("coin"));
		Assert.Equal(10, At("coin").z);
		Engine.Trigger(Game.Find("deltescene"), Game.Find("coin"));
		Engine.Frame(0.02f);
		Assert.Null(Game.Find("coin"));
	}

	[Fact]
	public void AFishSpawnsOncePerPathAndJumps() {
		Game.Scene("Cafechoo");
		// The maker is placed at x 10, so the fish's spawn offset shows as x 10 - 2.852.
		Game.Find("fishmaker").transform.position = new Vector3(10, 1, 0);
		Engine.Trigger(Game.Find("fishmaker"), Game.Find("fishpath"));
		Engine.Frame(0.02f);
		// The path object is removed on first contact, which limits each path to a single fish.
		Assert.Null(Game.Find("fishpath"));
		GameObject fish = Game.Find("fish(Clone)");
		Assert.Equal(Game.Find("track").transform, fish.transform.parent);
		Assert.Equal(10 - 2.852f, fish.transform.position.x, 4);
		Engine.Frame(0.02f);
		// The jump velocity is checked one frame after the spawn frame.
		Near(new Vector3(0, 7.6f, 3.4f), fish.GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void EnemiesAndVehiclesMoveAndRotateScriptSpins() {
		Game.Scene("Cafechoo");
		// After 0.98 s of frames, the enemy, vehicle and car positions are checked, and the
		// wheel's local rotation is checked by its y and w quaternion parts.
		Engine.Run(0.98f);
		Near(new Vector3(-5, 0, -13.73f), At("enemy"));
		Assert.Equal(8, At("vehicle").z, 3);
		Assert.Equal(5, At("car").x, 3);
		Quaternion spin = Game.Find("wheel").transform.localRotation;
		Assert.Equal(-0.9962f, spin.y, 3);
		Assert.Equal(-0.0872f, spin.w, 3);
	}

	[Fact]
	public void SlowMotionZoomsSlowsAndReturnsToNormal() {
		Game.Scene("Cafechoo");
		Animator zoom = Game.Find<Animator>("rotatetingplayer");
		// Elapsed times: zoom is on by 0.3 s and time scale is 0.3 by 0.4 s. Zoom is still on at
		// 1.7 s, and by 1.8 s it is off and the scale is back to 1.
		Engine.Trigger(Game.Find("slowmotion"), Game.Find("Player"));
		Engine.Run(0.3f);
		Assert.True(zoom.GetBool("zoom"));
		Engine.Run(0.1f);
		Assert.Equal(0.3f, Time.timeScale);
		Engine.Run(1.3f);
		Assert.True(zoom.GetBool("zoom"));
		Engine.Run(0.1f);
		Assert.False(zoom.GetBool("zoom"));
		Assert.Equal(1, Time.timeScale);

		// Once Isdead is 1, the same trigger must not start the zoom.
		PlayerPrefs.SetInt("Isdead", 1);
		Engine.Trigger(Game.Find("slowmotion"), Game.Find("Player"));
		Engine.Run(1);
		Assert.False(zoom.GetBool("zoom"));
	}

	[Fact]
	public void EffectsPlayAndGo() {
		Game.Scene("Cafechoo");
		ParticleSystem sprinkle = Game.Find<ParticleSystem>("sprinkle");
		// Elapsed times: sprinkle starts between 0.34 and 0.36 s and is still playing at 0.98 s.
		// It stops by 1.04 s, happiness starts by 1.30 s, and sprinkle plays again by 2.80 s.
		Engine.Run(0.34f);
		Assert.False(sprinkle.isPlaying);
		Engine.Run(0.02f);
		Assert.True(sprinkle.isPlaying);
		Engine.Run(0.62f);
		Assert.True(sprinkle.isPlaying);
		Engine.Run(0.06f);
		Assert.False(sprinkle.isPlaying);
		Assert.False(Game.Find<ParticleSystem>("happiness").isPlaying);
		Engine.Run(0.26f);
		Assert.True(Game.Find<ParticleSystem>("happiness").isPlaying);
		Engine.Run(1.5f);
		Assert.True(sprinkle.isPlaying);

		// A coin touching the track sets its coindestroy float to 2.
		Engine.Collide(Game.Find("coin"), Game.Find("track"));
		Assert.Equal(2, Game.Find<Animator>("coin").GetFloat("coindestroy"));
		// After close and play, the player's coin pickup spawns a coinsdestroy clone that still
		// exists at 0.98 s and is gone by 1.02 s.
		Game.Click("close");
		Game.Click("play");
		Engine.Trigger(Game.Find("Player"), Game.Find("coin"));
		Engine.Run(0.98f);
		Assert.NotNull(Game.Find("coinsdestroy(Clone)"));
		Engine.Run(0.04f);
		Assert.Null(Game.Find("coinsdestroy(Clone)"));

		Game.Scene("start");
		Assert.Contains("Player", Game.Output(() => Engine.Trigger(Game.Find("zoom"), Game.Find("Player"))));
		// Escape in the start scene loads newscene on the next frame.
		Engine.Key(KeyCode.Escape);
		Engine.Frame(0.02f);
		Assert.Equal("newscene", Application.loadedLevelName);
	}

	[Fact]
	public void TheOfferedCharacterIsRevealedUnderTheCamera() {
		Game.Scene("newscene");
		// characternumber 4 sets which clones the reveal creates, charactersads4 and unlocked4.
		Game.Find<randomgenerator>("randomgenerator").characternumber = 4;
		Game.Find<AudioSource>("reveal").Play();
		// The reveal animator's clicked flag is set by 0.5 s and the shutter's by 1.6 s. The card
		// clone only appears by 1.7 s, parented to the Camera at a fixed local position, once the
		// reveal sound has stopped.
		Engine.Run(0.5f);
		Assert.True(Game.Find<Animator>("reveal").GetBool("clicked"));
		Engine.Run(1.1f);
		Assert.True(Game.Find<Animator>("shutter").GetBool("clicked"));
		Assert.Null(Game.Find("charactersads4(Clone)"));
		Engine.Run(0.1f);
		Assert.Equal(new Vector3(-19.7f, 7.5f, 13.52f), Game.Find("charactersads4(Clone)").transform.localPosition);
		Assert.Equal(Game.Find("Camera").transform, Game.Find("charactersads4(Clone)").transform.parent);
		Assert.False(Game.Find<AudioSource>("reveal").isPlaying);
		// A slowed time scale is set back to 1 within one frame in this scene.
		Time.timeScale = 0.3f;
		Engine.Frame(0.02f);
		Assert.Equal(1, Time.timeScale);
		// The unlocked model sits inside the card at (0, 2.38, 0) with x scale 1.5.
		Transform model = Game.Find("unlocked4(Clone)").transform;
		Assert.Equal(Game.Find("charactersads4(Clone)").transform, model.parent);
		Assert.Equal(new Vector3(0, 2.38f, 0), model.localPosition);
		Assert.Equal(1.5f, model.localScale.x);
	}

	[Fact]
	public void TheRunningControllerJumpsDropsAndDies() {
		Game.Scene("running");
		runningcharacter player = Game.Find<runningcharacter>("Player");
		Rigidbody body = player.GetComponent<Rigidbody>();
		Game.Click("play");
		// A first click gives y velocity 258. A second click while airborne gives -62. After
		// touching the floor, a click gives 196.
		Engine.Click();
		Engine.Frame(0.02f);
		Assert.Equal(258, body.velocity.y, 2);
		Engine.Click();
		Engine.Frame(0.02f);
		Assert.Equal(-62, body.velocity.y, 2);
		Engine.Trigger(player.gameObject, Game.Find("floor"));
		Engine.Click();
		Engine.Frame(0.02f);
		Assert.Equal(196, body.velocity.y, 2);
		// Touching coins and then an enemy in one frame removes both the coins and the player. It
		// also spawns deadparticles, moves gameoverscreen to local y 0 and sets Isdead to 1.
		Engine.Trigger(player.gameObject, Game.Find("coins"));
		Engine.Trigger(player.gameObject, Game.Find("enemy"));
		Engine.Frame(0.02f);
		Assert.Null(Game.Find("coins"));
		Assert.Null(Game.Find("Player"));
		Assert.NotNull(Game.Find("deadparticles(Clone)"));
		Assert.Equal(0, Game.Find("gameoverscreen").transform.localPosition.y);
		Assert.Equal(1, PlayerPrefs.GetInt("Isdead"));
	}

	[Fact]
	public void TheOlderControllerMovesDropsAndCountsCoins() {
		Game.Scene("older");
		Assert.Equal("0", Game.Text("score"));
		Assert.Equal("coins:0", Game.Find<GUIText>("coinstext").text);
		// Holding the mouse for 0.1 s leaves the player at x -0.09 * 6 with y velocity -150 + 2.
		Engine.mouseHeld = true;
		Engine.Run(0.1f);
		Engine.mouseHeld = false;
		Assert.Equal(-0.09f * 6, At("Player").x, 3);
		Assert.Equal(-150 + 2, Game.Find<Rigidbody>("Player").velocity.y, 2);
		// The coin collision sets coindestroy to 2 at once. The score and coin text update, and
		// the coin disappears, only after the next frame.
		Engine.Collide(Game.Find("Player"), Game.Find("coins"));
		Assert.Equal(2, Game.Find<Animator>("coins").GetFloat("coindestroy"));
		Engine.Frame(0.02f);
		Assert.Equal("1", Game.Text("score"));
		Assert.Equal("coins:1", Game.Find<GUIText>("coinstext").text);
		Assert.Null(Game.Find("coins"));
		// The enemy collision sets the player's x to 98.83192 at once, and deadparticles appears
		// after one frame.
		Engine.Collide(Game.Find("Player"), Game.Find("enemy"));
		Assert.Equal(98.83192f, At("Player").x);
		Engine.Frame(0.02f);
		Assert.NotNull(Game.Find("deadparticles(Clone)"));
	}
}
