/*
 * Checks a first start and a later start from the welcome scene. The first start seeds saved level
 * and character data, fades in, and moves on to Cafechoo. The later start seeds nothing and loads
 * the level saved by the choose scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class BootTests {
	[Fact]
	public void BootSeedsOnceAndLoadsTheLastLevel() {
		Game.Reset();
		Engine.Load("welcome");
		Engine.Frame(0.02f);
		Engine.Run(3.4f);
		Assert.True(Advertisement.isReady());
		Assert.Equal(23, Enumerable.Range(0, 30).Count(i => PlayerPrefs.GetString("levelnameid" + i) != ""));
		Assert.Equal(1, PlayerPrefs.GetInt("characterstate21"));
		Assert.Equal(1500, PlayerPrefs.GetInt("characteridcost0"));
		// The fade flag is still off at 3.42 seconds and on by 3.62, which pins when the welcome
		// animation begins.
		Assert.False(Game.Find<Animator>("welcome").GetBool("fadein"));
		Engine.Run(0.2f);
		Assert.True(Game.Find<Animator>("welcome").GetBool("fadein"));
		Engine.Run(1.28f);
		// The scene is still welcome at 4.90 seconds and Cafechoo by 4.92, which pins the level
		// change to that frame.
		Assert.Equal("welcome", Application.loadedLevelName);
		Engine.Run(0.02f);
		Assert.Equal("Cafechoo", Application.loadedLevelName);
		Assert.True(Social.localUser.authenticated);

		// A second start seeds nothing again and loads the level that playbutton saved.
		PlayerPrefs.SetInt("characterstate0", 1);
		Engine.Load("choose");
		Engine.Frame(0.02f);
		Game.Click("play0");
		Engine.Load("welcome");
		Engine.Run(5);
		Assert.Equal(1, PlayerPrefs.GetInt("characterstate0"));
		Assert.Equal("Chinese Boy", Application.loadedLevelName);
	}

}
