/*
 * Drives the offer that follows a death, and the character chooser. Each test starts a fresh
 * install through Game.Boot or Game.Play, which share static engine and PlayerPrefs state that
 * Game.Reset clears. Game.Die forces the offer through its adnumber: 1 is a character for sale, 2
 * the gift box, 3 the free-coins ad box and 4 the weather box; 5 is used where the offer is not
 * under test. The tests then tap or click and check saved prefs, texts, spawned (Clone) objects
 * and level loads.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class OfferTests {
	/// <summary>
	/// Returns the position relative to the parent, so expected vectors for objects under the
	/// Camera are camera-relative.
	/// </summary>
	static Vector3 At(string name) { return Game.Find(name).transform.localPosition; }

	/// <summary>
	/// Taps, then runs one 0.02 s frame so the tap's effects are in place before the asserts.
	/// </summary>
	static void Touch(string name) {
		Engine.Tap(Game.Find(name));
		Engine.Frame(0.02f);
	}

	[Fact]
	public void TheGiftBoxGivesWeatherOrCoinsASecondAfterTheTap() {
		Game.Boot();
		// Die forces offer 2 after its reload, so the gift box is present whatever the generator
		// picked.
		Game.Die(2);
		GameObject box = Game.Find("giftbox(Clone)");
		// Seeding after Die keeps random draws made during the load from shifting the gift's pick;
		// seed 0 is expected to give weather and, later, seed 2 coins.
		UnityEngine.Random.InitState(0);
		Touch("giftbox(Clone)");
		Assert.True(box.GetComponent<Animator>().GetBool("clicked") && Game.Find<Animator>("lid").GetBool("clicked"));
		// The weather gift is absent 0.98 s after the tap and present by 1.02 s, so it appears
		// about one second after the tap.
		Engine.Run(0.96f);
		Assert.Null(Game.Find("weathergift(Clone)"));
		Engine.Run(0.04f);
		Assert.Equal(new Vector3(-38.83f, 18.63f, 28.92f), At("weathergift(Clone)"));
		// The gift is parented to the Camera, which is why the position checked above is local to
		// it.
		Assert.Equal(Game.Find("Camera").transform, Game.Find("weathergift(Clone)").transform.parent);
		Assert.Null(Game.Find("giftbox(Clone)"));

		// Starting playtime at 5 makes the reset to 0, checked below, distinguishable from a value
		// that was never set.
		PlayerPrefs.SetInt("playtime", 5);
		Game.Die(2);
		UnityEngine.Random.InitState(2);
		Touch("giftbox(Clone)");
		Engine.Run(1);
		// Boot's Reset cleared the coins and neither run picked any up, so all 30 come from the
		// gift.
		Assert.Equal(30, PlayerPrefs.GetInt("coins"));
		Assert.Equal("30c", Game.Text("score"));
		Assert.Equal("30c", Game.Text("numberofcoinsadded"));
		Assert.Equal(0, At("numberofcoinsadded").y);

		// gift cycles playtime, and its animation events move the particles and open choose.
		Assert.Equal(0, PlayerPrefs.GetInt("playtime"));
		// The animation-event handlers are called by name, as the animation would call them, so
		// their effects can be checked directly.
		Game.Find("coinsgift(Clone)").SendMessage("changeposition");
		Assert.Equal(100000, Game.Find<gift>("coinsgift(Clone)").coinsparticles.transform.localPosition.y);
		Game.Find("coinsgift(Clone)").SendMessage("particles");
		Engine.Frame(0.02f);
		Assert.Equal("choose", Application.loadedLevelName);
	}

	[Fact]
	public void FreeCoinsNeedAnAdReady() {
		Game.Boot();
		Game.Die(3);
		// The box is already shown because Kill forced offer 3; clearing the flag afterwards tests
		// the tap against an ad that is not ready.
		Advertisement.isInitialized = false;
		Touch("adbox(Clone)");
		Assert.NotNull(Game.Find("adbox(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Advertisement.isInitialized = true;
		// Counting from the current total checks that exactly this tap shows one ad, whatever
		// earlier runs showed.
		int shown = Advertisement.shown;
		Touch("adbox(Clone)");
		Assert.Equal(shown + 1, Advertisement.shown);
		Assert.Null(Game.Find("adbox(Clone)"));
		Assert.Equal(30, PlayerPrefs.GetInt("coins"));
		Assert.Equal("30c", Game.Text("score"));
		Assert.Equal(new Vector3(0, 2.62f, 0), At("adplay(Clone)"));
		Assert.NotNull(Game.Find("coinsadded(Clone)"));
	}

	[Fact]
	public void RainComesWithAnAdForOneLoad() {
		Game.Boot();
		Game.Die(4);
		Advertisement.isInitialized = false;
		Touch("weatherbox(Clone)");
		Assert.Equal(0, PlayerPrefs.GetInt("weather"));
		Advertisement.isInitialized = true;
		Touch("weatherbox(Clone)");
		Assert.Equal(1, PlayerPrefs.GetInt("weather"));
		Assert.Equal("", Game.Text("gifttype"));
		Assert.Null(Game.Find("weatherbox(Clone)"));
		Touch("replaywithweather(Clone)");
		Engine.Frame(0.02f);
		Assert.Equal(0.2f, Game.Find<Light>("Directional light").intensity);
		Assert.Equal(0.1f, Game.Find<SpriteRenderer>("gamecloud").color.r);
		Assert.NotNull(Game.Find("rain"));
		// The flag is consumed by the single rainy load, so the following load of Cafechoo has no
		// rain and full light.
		Assert.Equal(0, PlayerPrefs.GetInt("weather"));
		Engine.Load("Cafechoo");
		Engine.Frame(0.02f);
		Assert.Null(Game.Find("rain"));
		Assert.Equal(1, Game.Find<Light>("Directional light").intensity);
	}

	[Fact]
	public void ALockedCharacterIsBoughtWithEnoughCoinsAnUnlockedOneJustPlays() {
		Game.Boot();
		PlayerPrefs.SetInt("coins", 799);
		Game.Die(1, 7);
		int loads = Engine.loads;
		Game.Click("buybutton");
		// 799 coins is one short of the 800 price for character 7, so its state stays 2 (locked)
		// and no level load starts.
		Assert.Equal(2, PlayerPrefs.GetInt("characterstate7"));
		Assert.Equal(loads, Engine.loads);
		PlayerPrefs.SetInt("coins", 800);
		// With offer 5 instead of 1 the buy button is expected to start no load, even with 800
		// coins in hand.
		Game.Die(5, 7);
		loads = Engine.loads;
		Game.Click("buybutton");
		Assert.Equal(loads, Engine.loads);
		Game.Die(1, 7);
		Game.Click("buybutton");
		Assert.Equal(1, PlayerPrefs.GetInt("characterstate7"));
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Assert.Equal("Dragon", PlayerPrefs.GetString("levelname"));
		Assert.Equal("Dragon", Application.loadedLevelName);
		// Pointing levelname elsewhere shows that buying an owned character only plays it: Dragon
		// is written back and no coins are taken.
		PlayerPrefs.SetString("levelname", "Owl");
		Game.Die(1, 7);
		Game.Click("buybutton");
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Assert.Equal("Dragon", PlayerPrefs.GetString("levelname"));
	}

	[Fact]
	public void TheChooserPreviewsTheTouchedCharacterAndPlaysAnUnlockedOne() {
		Game.Play();
		Game.Click("choosecharacter");
		GameObject chooser = Game.Find("choosecharactergameobject(Clone)");
		Assert.Equal(new Vector3(-136, 39.6f, 44.5f), chooser.transform.localPosition);
		Assert.Equal(0, PlayerPrefs.GetInt("play"));
		GameObject selector = Game.Find("selector"), hummingbird = Game.Find("character12");
		Engine.Collide(selector, hummingbird);
		Assert.Equal(40, hummingbird.transform.localScale.x);
		Engine.Collide(selector, hummingbird, "Stay");
		Engine.Frame(0.02f);
		Assert.Equal("Hummingbird", Game.Text("charactername"));
		Assert.Equal("Play", Game.Text("charactercost"));
		// While the selector stays on it, the model is hidden at scale 0 and a copy at scale 50 is
		// shown; the copy has no BoxCollider. Exit removes the copy and sets the model to 1.2.
		Assert.Equal(0, hummingbird.transform.localScale.x);
		GameObject preview = Game.Find("character12(Clone)");
		Assert.Equal(50, preview.transform.localScale.x);
		Assert.Null(preview.GetComponent<BoxCollider>());
		Engine.Collide(selector, hummingbird, "Exit");
		Engine.Frame(0.02f);
		Assert.Null(Game.Find("character12(Clone)"));
		Assert.Equal(1.2f, hummingbird.transform.localScale.x);
		Engine.Collide(selector, Game.Find("character7"));
		Engine.Collide(selector, Game.Find("character7"), "Stay");
		Assert.Equal("Dragon", Game.Text("charactername"));
		// Dragon is locked after boot, so selecting it shows its name but gives no playcharacter
		// button.
		Assert.Null(Game.Find("playcharacter"));
		Engine.Collide(selector, Game.Find("character7"), "Exit");
		// Leaving Dragon and staying on the hummingbird again brings back the button for the
		// unlocked character.
		Engine.Collide(selector, hummingbird, "Stay");
		Game.Click("playcharacter");
		Assert.Equal("Hummingbird", Application.loadedLevelName);
		Assert.Equal("Hummingbird", PlayerPrefs.GetString("levelname"));
	}

	[Fact]
	public void TheChooserClosesByItsButtonBackOrEscape() {
		character hero = Game.Play();
		Game.Click("choosecharacter");
		GameObject chooser = Game.Find("choosecharactergameobject(Clone)");
		Engine.Collide(Game.Find("selector"), Game.Find("character5"), "Stay");
		Game.Click("choosecharacter");
		// The second press moves the chooser to y 100 instead of destroying it, and play resumes;
		// a third press sets play back to 0.
		Assert.Equal(100, chooser.transform.position.y);
		Assert.Equal(1, PlayerPrefs.GetInt("play"));
		Game.Click("choosecharacter");
		Assert.Equal(0, PlayerPrefs.GetInt("play"));
		// Clearing gamestarted by hand shows that Escape itself starts the run again.
		hero.gamestarted = false;
		Engine.Key(KeyCode.Escape);
		Engine.Frame(0.02f);
		Assert.Null(Game.Find("choosecharactergameobject(Clone)"));
		Assert.True(hero.gamestarted);
		Assert.Equal(1, PlayerPrefs.GetInt("play"));

		// The button still holds the chooser as open, so it takes two presses to open it again.
		Game.Click("choosecharacter");
		Game.Click("choosecharacter");
		// Character 5 was the last one touched in the chooser, and back is expected to load its
		// level, Cowboy.
		Game.Click("back");
		Assert.Equal("Cowboy", Application.loadedLevelName);
	}

	[Fact]
	public void TheChooseSceneShowsEachCharacterAndPlaysItsLevel() {
		Game.Boot();
		Game.Die(5);
		Game.Click("characterscreen");
		Engine.Frame(0.02f);
		Assert.Equal("choose", Application.loadedLevelName);
		// Each slot gets a marker copy parented to it, named by kind and slot; after boot 12 is
		// unlocked and 7 locked.
		Assert.Equal(Game.Find("character0").transform, Game.Find("hidden0(Clone)").transform.parent);
		Assert.Equal(1.2f, Game.Find("unlocked12(Clone)").transform.localScale.x);
		Assert.NotNull(Game.Find("locked7(Clone)"));
		Assert.Null(Game.Find("unlocked7(Clone)"));
		Game.Click("play19");
		Assert.Equal("Goldfinch", Application.loadedLevelName);
		Assert.Equal("Goldfinch", PlayerPrefs.GetString("levelname"));
		Game.Die(1, 7);
		Engine.Tap(Game.Find("buycharacter(Clone)"));
		Engine.Frame(0.02f);
		Assert.Equal("choose", Application.loadedLevelName);
	}
}
