// The game's scenes, built in code as Unity would load them: objects, names, field values and prefabs.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public const int Characters = 23;

	public static void Register() {
		Engine.AddScene("welcome", Boot);
		Engine.AddScene("choose", Choose);
		Engine.AddScene("start", Title);
		Engine.AddScene("newscene", Reveal);
		Engine.AddScene("running", Running);
		Engine.AddScene("older", Older);
		Engine.anyScene = Level;
	}

	static GameObject Make(string name, Transform parent, params Type[] components) {
		var gameObject = new GameObject(name, components);
		gameObject.transform.parent = parent;
		return gameObject;
	}

	static GameObject Ui(string name, Transform parent, Vector3 position, params Type[] components) {
		GameObject gameObject = Make(name, parent, new[] { typeof(RectTransform) }.Concat(components).ToArray());
		gameObject.transform.localPosition = position;
		return gameObject;
	}

	static T Ui<T>(string name, Transform parent, Vector3 position = default(Vector3)) where T : Component {
		return Ui(name, parent, position, typeof(T)).GetComponent<T>();
	}

	static Text Label(string name, Transform parent, string text) {
		Text label = Ui<Text>(name, parent);
		label.text = text;
		return label;
	}

	static GameObject Prefab(string name, params Type[] components) {
		return Engine.Prefab(new GameObject(name, components));
	}

	static void Boot() {
		var boot = new GameObject("welcome", typeof(Animator), typeof(welcome));
		boot.GetComponent<welcome>().anim = boot.GetComponent<Animator>();
	}

	// The level scene, the same for every level; its character comes from the names welcome seeded.
	static void Level(string level) {
		Transform canvas = new GameObject("Canvas", typeof(RectTransform)).transform;
		GameObject cameraObject = new GameObject("Camera", typeof(camerascript));
		new GameObject("Directional light", typeof(Light));
		var spotlight = new GameObject("Spotlight", typeof(Light), typeof(darklight));
		spotlight.GetComponent<darklight>().light = spotlight.GetComponent<Light>();
		new GameObject("gamecloud", typeof(SpriteRenderer));
		new GameObject("rain", typeof(rainscript));
		randomgenerator generator = new GameObject("randomgenerator", typeof(randomgenerator)).GetComponent<randomgenerator>();
		new GameObject("diesound", typeof(AudioSource));
		int id = Enumerable.Range(0, Characters).FirstOrDefault(i => PlayerPrefs.GetString("levelnameid" + i) == level, -1);
		new GameObject("googleupdate", typeof(googleupdate)).GetComponent<googleupdate>().characternumber = id;

		distance counter = new GameObject("distance", typeof(distance), typeof(BoxCollider)).GetComponent<distance>();
		counter.distancetext = Label("metres", canvas, "");
		counter.highest = Label("max", canvas, "");
		// The track: this piece spawns the next when it meets "repeat", which moves what enters it
		// to depth z; deltescene removes what enters it; the fish maker spawns a fish on fishpath.
		levelscript track = new GameObject("track", typeof(BoxCollider), typeof(levelscript)).GetComponent<levelscript>();
		track.randomrange = 1;
		track.scene = new[] { Prefab("trackpiece", typeof(BoxCollider)) };
		new GameObject("repeat", typeof(BoxCollider), typeof(repeat)).GetComponent<repeat>().z = 10;
		new GameObject("deltescene", typeof(BoxCollider), typeof(deltescene));
		makefish fishMaker = new GameObject("fishmaker", typeof(BoxCollider), typeof(makefish)).GetComponent<makefish>();
		fishMaker.fish = Prefab("fish", typeof(Rigidbody), typeof(fishjump));
		fishMaker.sceneobject = track.gameObject;
		new GameObject("fishpath", typeof(BoxCollider));
		new GameObject("vehicle", typeof(vehicle));
		new GameObject("car", typeof(carvehicle));
		new GameObject("wheel", typeof(rotatescript));
		new GameObject("slowmotion", typeof(BoxCollider), typeof(slowmotion));
		GameObject sprinkles = new GameObject("sprinkle", typeof(ParticleSystem), typeof(sprinkle));
		sprinkles.GetComponent<sprinkle>().particles = sprinkles;
		GameObject happy = new GameObject("happiness", typeof(ParticleSystem), typeof(happiness));
		happy.GetComponent<happiness>().particles = happy;
		Text score = Label("score", canvas, "");
		Text gifttype = Label("gifttype", canvas, "");
		Label("numberofcoinsadded", canvas, "").transform.localPosition = new Vector3(0, 10000, 0);

		var player = new GameObject("Player", typeof(Rigidbody), typeof(AudioSource), typeof(BoxCollider), typeof(character));
		character hero = player.GetComponent<character>();
		Make("rotatetingplayer", player.transform, typeof(Animator));

		GameObject startScreen = Ui("gamestartscreen", canvas, new Vector3(0, 0, 0));
		play playButton = Ui<play>("play", startScreen.transform);
		playButton.gameObject.AddComponent<Button>();
		playButton.GameStartScreen = startScreen;
		playButton.character_script = hero;
		GameObject tutorial = Ui("tutorial", canvas, new Vector3(0, 0, 0));
		Ui("close", tutorial.transform, new Vector3(0, -200, 0), typeof(Button), typeof(close)).GetComponent<close>().tutorial = tutorial;
		Ui("howtoplay", startScreen.transform, new Vector3(300, -200, 0), typeof(Button), typeof(howtoplay)).GetComponent<howtoplay>().tutorialscreen = tutorial;

		GameObject countScreen = Ui("countscreen", canvas, new Vector3(0, 1700, 0));
		Text count = Label("count", countScreen.transform, "");
		GameObject playImage = Ui("playimage", canvas, new Vector3(0, 0, 0));
		Ui("restart", playImage.transform, new Vector3(0, -200, 0), typeof(Button), typeof(restartgame));
		continueplayscript resume = Ui("continue", playImage.transform, new Vector3(0, 0, 0), typeof(Button), typeof(continueplayscript)).GetComponent<continueplayscript>();
		resume.playimage = playImage;
		resume.countscreen = countScreen;
		resume.count = count;
		resume.character_script = hero;
		pause_play pause = Ui("pause", canvas, new Vector3(500, 300, 0), typeof(Button), typeof(pause_play)).GetComponent<pause_play>();
		pause.playimage = playImage;
		pause.canvas = canvas.gameObject;
		pause.character_script = hero;

		Ui("leaderboard", canvas, new Vector3(-500, -300, 0), typeof(Button), typeof(leaderboard));
		Ui("achievements", canvas, new Vector3(-300, -300, 0), typeof(Button), typeof(Achievements));
		Ui("share", canvas, new Vector3(-100, -300, 0), typeof(Button), typeof(sharegame));

		GameObject gameOver = Ui("gameoverscreen", canvas, new Vector3(0, 10000, 0));
		Image background = Ui<Image>("background", gameOver.transform);
		background.color = new Color(0, 0, 0, 0);
		Text details = Label("gameoverdetails", gameOver.transform, "");
		Text cost = Label("cost", gameOver.transform, "");
		buycharacter buy = Ui("buybutton", gameOver.transform, new Vector3(10000, 52, 0), typeof(Button), typeof(buycharacter)).GetComponent<buycharacter>();
		buy.r = generator;
		buy.totalcoins = score;
		Ui("gotogame", gameOver.transform, new Vector3(200, -300, 0), typeof(Button), typeof(gotogame));
		Ui("characterscreen", gameOver.transform, new Vector3(400, -300, 0), typeof(Button), typeof(characterscreen));
		Make("reload", gameOver.transform, typeof(reloadlevel));
		Ui("retry", gameOver.transform, new Vector3(0, -300, 0), typeof(Button), typeof(restartgame));

		new GameObject("enemy", typeof(BoxCollider), typeof(enemyscript));
		GameObject coin = new GameObject("coin", typeof(BoxCollider), typeof(Animator), typeof(coinscriot));
		coin.GetComponent<coinscriot>().anim = coin.GetComponent<Animator>();

		hero.d = counter;
		hero.gifttype = gifttype;
		hero.scoretext = score;
		hero.cost = cost;
		hero.gameoverdetails = details;
		hero.coinscollect = new GameObject("coinsound", typeof(AudioSource)).GetComponent<AudioSource>();
		hero.gameoverscreen = gameOver;
		hero.gamestartscreen = startScreen;
		hero.cameraobject = cameraObject;
		hero.buybutton = buy.gameObject;
		hero.backgroundopacity = background;
		hero.r = generator;
		hero.deadparticles = Prefab("deadparticles", typeof(ParticleSystem));
		hero.coinsdestroy = Prefab("coinsdestroy", typeof(destroy));
		hero.buycharacter = Prefab("buycharacter", typeof(BoxCollider), typeof(buy));
		hero.charactersads = Offers();

		GameObject box = new GameObject("giftbox", typeof(Animator), typeof(BoxCollider), typeof(giftbox));
		giftbox present = box.GetComponent<giftbox>();
		present.giftboxanimator = box.GetComponent<Animator>();
		present.giftbox1 = Make("lid", box.transform, typeof(Animator)).GetComponent<Animator>();
		present.camerasplash = Make("splash", box.transform, typeof(Animator)).GetComponent<Animator>();
		present.destroyingobject = box;
		present.weather = Prefab("weathergift", typeof(BoxCollider), typeof(replaygamewithwether));
		GameObject coins = new GameObject("coinsgift", typeof(Animator), typeof(gift));
		gift reward = coins.GetComponent<gift>();
		reward.anim = coins.GetComponent<Animator>();
		reward.coinsparticles = Ui("coinsparticles", coins.transform, new Vector3(0, 0, 0));
		present.coins = Engine.Prefab(coins);
		hero.giftbox = Engine.Prefab(box);

		adscript ads = new GameObject("adbox", typeof(BoxCollider), typeof(adscript)).GetComponent<adscript>();
		ads.coins = Prefab("coinsadded");
		ads.play = Prefab("adplay", typeof(BoxCollider), typeof(reloadlevel));
		ads.place = cameraObject;
		ads.place2 = cameraObject;
		hero.camerabox = Engine.Prefab(ads.gameObject);
		wetherads weather = new GameObject("weatherbox", typeof(BoxCollider), typeof(wetherads)).GetComponent<wetherads>();
		weather.play = Prefab("replaywithweather", typeof(BoxCollider), typeof(replaygamewithwether));
		weather.place2 = cameraObject;
		hero.changeweather = Engine.Prefab(weather.gameObject);

		choosecharacter chooserButton = Ui("choosecharacter", canvas, new Vector3(500, -300, 0), typeof(Button), typeof(choosecharacter)).GetComponent<choosecharacter>();
		chooserButton.choosecharactergameobject = Chooser(hero, countScreen, count);
		chooserButton.screen1 = startScreen;
		chooserButton.cameraobject = cameraObject;
		chooserButton.canvas = canvas.gameObject;
	}

	// The character offers: each shows its unlocked model in its own place.
	static GameObject[] Offers() {
		var offers = new GameObject[Characters];
		for (int i = 0; i < Characters; i++) {
			characterads ad = new GameObject("charactersads" + i, typeof(characterads)).GetComponent<characterads>();
			ad.characterid = i;
			ad.place = ad.gameObject;
			ad.unlocked = Prefab("unlocked" + i);
			offers[i] = Engine.Prefab(ad.gameObject);
		}
		return offers;
	}

	// The character chooser that the level instantiates: a selector that previews the character it
	// touches, one character for each id, and its buttons.
	static GameObject Chooser(character hero, GameObject countScreen, Text count) {
		var chooser = new GameObject("choosecharactergameobject");
		GameObject selector = Make("selector", chooser.transform, typeof(BoxCollider), typeof(character_select), typeof(enlarge));
		enlarge preview = selector.GetComponent<enlarge>();
		preview.choosecharacter = chooser;
		preview.positionobj = Make("preview", chooser.transform);
		GameObject panel = Ui("buycanvas", chooser.transform, new Vector3(0, 0, 0));
		preview.charactername = Label("charactername", panel.transform, "").gameObject;
		GameObject playCharacter = Ui("playcharacter", panel.transform, new Vector3(0, -200, 0), typeof(Button), typeof(playbutton));
		preview.charactercost = Label("charactercost", playCharacter.transform, "").gameObject;
		preview.buybutton = playCharacter;
		preview.playgame = playCharacter.GetComponent<playbutton>();
		for (int i = 0; i < Characters; i++) {
			playwithcharacter choice = Make("character" + i, chooser.transform, typeof(BoxCollider), typeof(playwithcharacter)).GetComponent<playwithcharacter>();
			choice.levelname = PlayerPrefs.GetString("levelnameid" + i);
			choice.id = "" + i;
			choice.transform.localPosition = new Vector3(i * 3, 0, 0);
		}
		Ui("back", panel.transform, new Vector3(-400, 300, 0), typeof(Button), typeof(back)).GetComponent<back>().buycanvas = panel;
		fromcharactercontinue resume = Ui("charactercontinue", panel.transform, new Vector3(400, 300, 0), typeof(Button), typeof(fromcharactercontinue)).GetComponent<fromcharactercontinue>();
		resume.obj = chooser;
		resume.countscreen = countScreen;
		resume.count = count;
		resume.character_script = hero;
		return Engine.Prefab(chooser);
	}

	// The choose scene: each character hidden, unlocked or locked, with a button that plays its level.
	static void Choose() {
		Transform canvas = new GameObject("Canvas", typeof(RectTransform)).transform;
		for (int i = 0; i < Characters; i++) {
			characterunlocked shown = new GameObject("character" + i, typeof(characterunlocked)).GetComponent<characterunlocked>();
			shown.characterid = i;
			shown.place = shown.gameObject;
			shown.transform.position = new Vector3(i * 3, 0, 0);
			shown.hidden = Prefab("hidden" + i);
			shown.unlocked = Prefab("unlocked" + i);
			shown.locked = Prefab("locked" + i);
			Ui("play" + i, canvas, new Vector3(i * 40 - 440, -300, 0), typeof(Button), typeof(playbutton)).GetComponent<playbutton>().levelname = PlayerPrefs.GetString("levelnameid" + i);
		}
	}

	// The title: a tap plays both animations and wakes the player and camera 1.6 s later; Escape in
	// zoom loads "newscene".
	static void Title() {
		Transform canvas = new GameObject("Canvas", typeof(RectTransform)).transform;
		start screen = new GameObject("start", typeof(Animator), typeof(start)).GetComponent<start>();
		screen.anim1 = screen.GetComponent<Animator>();
		screen.anim2 = new GameObject("title", typeof(Animator)).GetComponent<Animator>();
		character hero = new GameObject("Player", typeof(Rigidbody), typeof(AudioSource), typeof(character)).GetComponent<character>();
		hero.enabled = false;
		hero.gameoverscreen = new GameObject("gameoverscreen");
		hero.scoretext = Label("score", canvas, "");
		new GameObject("diesound", typeof(AudioSource));
		screen.gameobject = hero.gameObject;
		screen.camobject = new GameObject("Camera", typeof(camerascript));
		screen.camobject.GetComponent<camerascript>().enabled = false;
		new GameObject("zoom", typeof(BoxCollider), typeof(zoom));
	}

	// The scene that zoom loads: the offered character is revealed under the camera, and the store
	// demo window opens.
	static void Reveal() {
		new GameObject("randomgenerator", typeof(randomgenerator));
		new GameObject("Camera");
		getcharacter reveal = new GameObject("reveal", typeof(Animator), typeof(AudioSource), typeof(getcharacter)).GetComponent<getcharacter>();
		reveal.homeanimator = reveal.GetComponent<Animator>();
		reveal.cameranimator = new GameObject("shutter", typeof(Animator)).GetComponent<Animator>();
		reveal.popsound2 = reveal.GetComponent<AudioSource>();
		reveal.charactersads = Offers();
		new GameObject("store", typeof(Soomla.Store.Example.Example));
	}

	// The running mode: the play button starts the runner, which jumps on floor, drops in the air,
	// takes coins and dies on the enemy to its game-over screen.
	static void Running() {
		Transform canvas = new GameObject("Canvas", typeof(RectTransform)).transform;
		runningcharacter runner = new GameObject("Player", typeof(Rigidbody), typeof(BoxCollider), typeof(runningcharacter)).GetComponent<runningcharacter>();
		runner.gamestartscreen = Ui("gamestartscreen", canvas, new Vector3(0, 0, 0));
		runner.gameoverscreen = Ui("gameoverscreen", canvas, new Vector3(0, 10000, 0));
		runner.deadparticles = Prefab("deadparticles", typeof(ParticleSystem));
		play playButton = Ui<play>("play", runner.gamestartscreen.transform);
		playButton.gameObject.AddComponent<Button>();
		playButton.GameStartScreen = runner.gamestartscreen;
		playButton.character_script_run = runner;
		new GameObject("floor", typeof(BoxCollider));
		new GameObject("coins", typeof(BoxCollider));
		new GameObject("enemy", typeof(BoxCollider));
	}

	// The older controller: it moves and drops by itself, and counts the coins it meets on its text
	// and on a GUIText.
	static void Older() {
		Transform canvas = new GameObject("Canvas", typeof(RectTransform)).transform;
		startgame player = new GameObject("Player", typeof(Rigidbody), typeof(BoxCollider), typeof(startgame), typeof(coins)).GetComponent<startgame>();
		player.scoretext1 = Label("score", canvas, "");
		player.GetComponent<coins>().scoretext = new GameObject("coinstext", typeof(GUIText)).GetComponent<GUIText>();
		player.deadparticles = Prefab("deadparticles", typeof(ParticleSystem));
		GameObject coin = new GameObject("coins", typeof(BoxCollider), typeof(Animator), typeof(coinscriptt));
		coin.GetComponent<coinscriptt>().anim = coin.GetComponent<Animator>();
		new GameObject("floor", typeof(BoxCollider));
		new GameObject("enemy", typeof(BoxCollider));
	}
}
