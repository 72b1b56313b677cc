using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TrackTests {
	static GameObject Make(string name, params System.Type[] components) { return new GameObject(name, components); }
	static GameObject Prefab(string name, params System.Type[] components) { return Engine.Prefab(Make(name, components)); }
	static Vector3 At(string name) { return Game.Find(name).transform.position; }

	static void Near(Vector3 expected, Vector3 actual) {
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	[Fact]
	public void TheTrackSpawnsMovesAndRemovesPieces() {
		Game.Scene(() => {
			levelscript level = Make("piece", typeof(levelscript)).GetComponent<levelscript>();
			level.randomrange = 1;
			level.scene = new[] { Prefab("nextpiece") };
			Make("repeat", typeof(repeat)).GetComponent<repeat>().z = 5;
			Make("deltescene", typeof(deltescene));
			Make("thing");
		});
		Engine.Collide(Game.Find("piece"), Game.Find("thing"));
		Assert.Null(Game.Find("nextpiece(Clone)"));
		Engine.Collide(Game.Find("piece"), Game.Find("repeat"));
		Assert.Equal(new Vector3(-13.56f, 0, 0), At("nextpiece(Clone)"));
		Engine.Trigger(Game.Find("repeat"), Game.Find("thing"));
		Assert.Equal(5, At("thing").z);
		Engine.Trigger(Game.Find("deltescene"), Game.Find("thing"));
		Engine.Frame(0.02f);
		Assert.Null(Game.Find("thing"));
	}

	[Fact]
	public void AFishSpawnsOncePerPathAndJumps() {
		Game.Scene(() => {
			makefish maker = Make("fishmaker", typeof(makefish)).GetComponent<makefish>();
			maker.transform.position = new Vector3(10, 1, 0);
			maker.fish = Prefab("fish", typeof(Rigidbody), typeof(fishjump));
			maker.sceneobject = Make("scene");
			Make("fishpath");
		});
		Engine.Trigger(Game.Find("fishmaker"), Game.Find("fishpath"));
		Engine.Frame(0.02f);
		Assert.Null(Game.Find("fishpath"));
		GameObject fish = Game.Find("fish(Clone)");
		Assert.Equal(Game.Find("scene").transform, fish.transform.parent);
		Assert.Equal(10 - 2.852f, fish.transform.position.x, 4);
		Engine.Frame(0.02f);
		Near(new Vector3(0, 7.6f, 3.4f), fish.GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void EnemiesAndVehiclesMoveAndRotateScriptSpins() {
		Game.Scene(() => {
			Make("enemy", typeof(enemyscript));
			Make("vehicle", typeof(vehicle));
			Make("car", typeof(carvehicle));
			Make("wheel", typeof(rotatescript));
		});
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
		Game.Scene(() => {
			Make("rotatetingplayer", typeof(Animator));
			Make("slowmotion", typeof(slowmotion));
			Make("Player");
		});
		Animator zoom = Game.Find<Animator>("rotatetingplayer");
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

		PlayerPrefs.SetInt("Isdead", 1);
		Engine.Trigger(Game.Find("slowmotion"), Game.Find("Player"));
		Engine.Run(1);
		Assert.False(zoom.GetBool("zoom"));
	}

	[Fact]
	public void EffectsPlayAndGo() {
		Game.Scene(() => {
			Make("sprinkle", typeof(ParticleSystem), typeof(sprinkle)).GetComponent<sprinkle>().particles = GameObject.Find("sprinkle");
			Make("happiness", typeof(ParticleSystem), typeof(happiness)).GetComponent<happiness>().particles = GameObject.Find("happiness");
			Make("smoke", typeof(destroy));
			Make("coin", typeof(Animator), typeof(coinscriot)).GetComponent<coinscriot>().anim = GameObject.Find("coin").GetComponent<Animator>();
			Make("coin2", typeof(Animator), typeof(coinscriptt)).GetComponent<coinscriptt>().anim = GameObject.Find("coin2").GetComponent<Animator>();
			Make("zoom", typeof(zoom));
		});
		ParticleSystem sprinkle = Game.Find<ParticleSystem>("sprinkle");
		Engine.Run(0.34f);
		Assert.False(sprinkle.isPlaying);
		Engine.Run(0.02f);
		Assert.True(sprinkle.isPlaying);
		Engine.Run(0.62f);
		Assert.True(sprinkle.isPlaying);
		Assert.NotNull(Game.Find("smoke"));
		Engine.Run(0.06f);
		Assert.False(sprinkle.isPlaying);
		Assert.Null(Game.Find("smoke"));
		Assert.False(Game.Find<ParticleSystem>("happiness").isPlaying);
		Engine.Run(0.26f);
		Assert.True(Game.Find<ParticleSystem>("happiness").isPlaying);
		Engine.Run(1.5f);
		Assert.True(sprinkle.isPlaying);

		Engine.Collide(Game.Find("coin"), Game.Find("zoom"));
		Engine.Collide(Game.Find("coin2"), Game.Find("zoom"));
		Assert.Equal(2, Game.Find<Animator>("coin").GetFloat("coindestroy"));
		Assert.Equal(2, Game.Find<Animator>("coin2").GetFloat("coindestroy"));
		Assert.Contains("coin", Game.Output(() => Engine.Trigger(Game.Find("zoom"), Game.Find("coin"))));
		Engine.AddScene("newscene", () => { });
		Engine.Key(KeyCode.Escape);
		Engine.Frame(0.02f);
		Assert.Equal("newscene", Application.loadedLevelName);
	}

	[Fact]
	public void TheOfferedCharacterIsRevealedUnderTheCamera() {
		Game.Scene(() => {
			Make("randomgenerator", typeof(randomgenerator));
			Make("Camera");
			getcharacter reveal = Make("reveal", typeof(Animator), typeof(AudioSource), typeof(getcharacter)).GetComponent<getcharacter>();
			reveal.homeanimator = reveal.GetComponent<Animator>();
			reveal.cameranimator = Make("shutter", typeof(Animator)).GetComponent<Animator>();
			reveal.popsound2 = reveal.GetComponent<AudioSource>();
			for (int i = 0; i < 23; i++) {
				characterads ad = Make("charactersads" + i, typeof(characterads)).GetComponent<characterads>();
				ad.unlocked = Prefab("unlocked" + i);
				ad.place = ad.gameObject;
				reveal.charactersads[i] = Engine.Prefab(ad.gameObject);
			}
		});
		Game.Find<randomgenerator>("randomgenerator").characternumber = 4;
		Game.Find<AudioSource>("reveal").Play();
		Engine.Run(0.5f);
		Assert.True(Game.Find<Animator>("reveal").GetBool("clicked"));
		Engine.Run(1.1f);
		Assert.True(Game.Find<Animator>("shutter").GetBool("clicked"));
		Assert.Null(Game.Find("charactersads4(Clone)"));
		Engine.Run(0.1f);
		Assert.Equal(new Vector3(-19.7f, 7.5f, 13.52f), Game.Find("charactersads4(Clone)").transform.localPosition);
		Assert.Equal(Game.Find("Camera").transform, Game.Find("charactersads4(Clone)").transform.parent);
		Assert.False(Game.Find<AudioSource>("reveal").isPlaying);
		Time.timeScale = 0.3f;
		Engine.Frame(0.02f);
		Assert.Equal(1, Time.timeScale);
		Transform model = Game.Find("unlocked4(Clone)").transform;
		Assert.Equal(Game.Find("charactersads4(Clone)").transform, model.parent);
		Assert.Equal(new Vector3(0, 2.38f, 0), model.localPosition);
		Assert.Equal(1.5f, model.localScale.x);
	}

	[Fact]
	public void TheRunningControllerJumpsDropsAndDies() {
		Game.Scene(() => {
			runningcharacter runner = Make("runner", typeof(Rigidbody), typeof(runningcharacter)).GetComponent<runningcharacter>();
			runner.gameoverscreen = new GameObject("gameover", typeof(RectTransform));
			runner.gamestartscreen = new GameObject("startscreen", typeof(RectTransform));
			runner.gameoverscreen.transform.localPosition = new Vector3(0, 10000, 0);
			runner.deadparticles = Prefab("deadparticles");
			Make("floor");
			Make("coins");
			Make("enemy");
		});
		runningcharacter player = Game.Find<runningcharacter>("runner");
		player.gamestarted = true;
		Rigidbody body = player.rigidbody;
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
		Engine.Trigger(player.gameObject, Game.Find("coins"));
		Engine.Trigger(player.gameObject, Game.Find("enemy"));
		Engine.Frame(0.02f);
		Assert.Null(Game.Find("coins"));
		Assert.Null(Game.Find("runner"));
		Assert.NotNull(Game.Find("deadparticles(Clone)"));
		Assert.Equal(0, Game.Find("gameover").transform.localPosition.y);
		Assert.Equal(10000, Game.Find("startscreen").transform.localPosition.y);
		Assert.Equal(1, PlayerPrefs.GetInt("Isdead"));
	}

	[Fact]
	public void TheOlderControllerMovesDropsAndCountsCoins() {
		Game.Scene(() => {
			startgame player = Make("player", typeof(Rigidbody), typeof(startgame), typeof(coins)).GetComponent<startgame>();
			player.scoretext1 = Make("score", typeof(Text)).GetComponent<Text>();
			player.GetComponent<coins>().scoretext = Make("guitext", typeof(GUIText)).GetComponent<GUIText>();
			player.deadparticles = Prefab("deadparticles");
			Make("coins");
			Make("enemy");
		});
		Assert.Equal("0", Game.Text("score"));
		Assert.Equal("coins:0", Game.Find<GUIText>("guitext").text);
		Engine.mouseHeld = true;
		Engine.Run(0.1f);
		Engine.mouseHeld = false;
		Assert.Equal(-0.09f * 6, At("player").x, 3);
		Assert.Equal(-150 + 2, Game.Find<Rigidbody>("player").velocity.y, 2);
		Engine.Collide(Game.Find("player"), Game.Find("coins"));
		Engine.Frame(0.02f);
		Assert.Equal("1", Game.Text("score"));
		Assert.Equal("coins:1", Game.Find<GUIText>("guitext").text);
		Assert.Null(Game.Find("coins"));
		Engine.Collide(Game.Find("player"), Game.Find("enemy"));
		Assert.Equal(98.83192f, At("player").x);
		Engine.Frame(0.02f);
		Assert.NotNull(Game.Find("deadparticles(Clone)"));
	}
}
