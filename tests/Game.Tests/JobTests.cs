/*
 * Each test drives the game the way a player would, through the GameTest helpers. It launches, or
 * opens a scene alone, then taps buttons and sends triggers through Scenes, and advances frames
 * with Engine.Run. It then checks GUI text and textures, PlayerPrefs, GameControl fields, the
 * service's leaderboards and what was written to the console. Launch has to come first: it resets
 * the engine, and Game is found by its tag only once Intro has made the GameControl. A scene
 * change is followed by Engine.Run, so the new scene's scripts have started before anything is
 * read.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game, started as the player starts it.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void LaunchLoadsDefaultsOnceAndOpensTheMenu()
	{
		// A fresh install, so every value checked below is a default written at first start and
		// not one left over from an earlier test.
		Launch();

		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(2, Game.ageRange);
		Assert.Equal("en", Game.language);
		Assert.Equal(1, Game.MissionsLevel(1, true));
		Assert.Equal(2, PlayerPrefs.GetInt("ageRange"));
		Assert.Equal("en", PlayerPrefs.GetString("language"));
		// Intro is opened a second time, and the kept GameControl and StatisticsControl must not
		// be doubled; Assert.Single fails on none as well as on two.
		Open("Intro");
		Assert.Single(Engine.objects, go => go.tag == "GameControl");
		Assert.Single(Engine.objects, go => go.tag == "StatisticsControl");
		Assert.Contains("ageRange: 2", Output(Game.Print));
	}

	[Fact]
	public void EndlessRunScoresSavesRecordsAndPlaysAgain()
	{
		Launch();
		Endless();
		GameObject runner = Runner;
		Engine.Run(20);
		// ToList takes the five points first, so the triggers run over a fixed list and not over a
		// live query of Engine.objects.
		foreach (GameObject point in Engine.objects.Where(go => go.tag == "Point").Take(5).ToList())
			Scenes.Trigger(runner, point);
		// Each Gold_g is triggered once, and the expected 10 coins equals 1+2+3+4; a Gold_3 alone
		// counts 3 in the runner test below.
		for (int g = 1; g <= 4; g++)
			Scenes.Trigger(runner, GameObject.FindWithTag("Gold_" + g));
		Assert.Equal("3 m", Scenes.Text("Distance"));
		Assert.Equal("10", Scenes.Text("GoldCount"));

		Crash();
		WaitForResult();

		// The name of the Info texture shows which result screen came up, here a new best score.
		Assert.Equal("infoBestScore", TextureOf("Info").name);
		Assert.Equal("3 m", Scenes.Text("LastDistance"));
		Assert.Equal("10 coins", Scenes.Text("LastGold"));
		// The score of 5 matches the five Point triggers above.
		Assert.Equal("5 points", Scenes.Text("LastScore"));
		Assert.Null(Scenes.Find("Next"));
		// These records carry the suffix _2, the same as the default ageRange of 2 that the launch
		// test checks.
		Assert.Equal(5, PlayerPrefs.GetInt("topScore_2"));
		Assert.Equal(3, PlayerPrefs.GetInt("topDistance_2"));
		Assert.Equal(10, PlayerPrefs.GetInt("topGold_2"));
		Assert.Equal(10, Game.allGold);
		Assert.Equal(5, Service.leaderboards["best_score_2"]);

		Scenes.Tap("PlayAgain");
		// One frame lets the Result clone that was passed to Destroy leave the scene, because
		// Object.Destroy only queues an object until the end of the frame.
		Engine.Run();
		Assert.Null(Scenes.Find("Result(Clone)"));
		// Playing again makes a new runner object rather than reusing the one from the crashed
		// run.
		Assert.NotSame(runner, Runner);
		Assert.Equal("0 m", Scenes.Text("Distance"));
		Assert.True(Scenes.Find("GUI").activeSelf);
	}

	[Fact]
	public void MissionRunWinsAtTheEndAndUnlocksTheNextLevel()
	{
		Launch();
		Open("Missions");
		Scenes.Tap("Mission1");
		Assert.Equal("Loading", Application.loadedLevelName);
		Scenes.RunUntil("Arena");
		Engine.Run();
		Assert.NotNull(Scenes.Find("Level1_age2(Clone)"));
		Assert.NotNull(Scenes.Find("Meta"));

		// Here the NextLevel object is the first argument of Trigger and the runner the second,
		// the reverse of the pickups above.
		Scenes.Trigger(Scenes.Find("NextLevel"), Runner);
		WaitForResult();

		Assert.Equal("infoSucces", TextureOf("Info").name);
		Assert.Null(Scenes.Find("PlayAgain"));
		Assert.Equal(1, Game.missionsLevel);
		// A mission win raises missionsLevel but leaves the endless record at 0.
		Assert.Equal(0, PlayerPrefs.GetInt("topScore_2"));
		Scenes.Tap("Next");
		Scenes.RunUntil("Missions");
		Engine.Run();
		Assert.Equal("InLevelUnlocked", TextureOf("Mission1").name);
		// After the win, Mission2 asks for more coins, since a fresh install has no gold to buy it
		// with.
		Assert.Equal("InLevelMoreCoins", TextureOf("Mission2").name);
	}

	[Fact]
	public void RunnerJumpsPicksUpStartsStonesAndCrashes()
	{
		Launch();
		Endless();
		GameObject runner = Runner;
		Rigidbody2D body = runner.GetComponent<Rigidbody2D>();
		Engine.Run(5);
		// After five frames the runner moves at a steady 5 along x.
		Assert.Equal(5, body.velocity.x);

		Assert.Contains("jumpClip", Output(() => Scenes.Tap("Jump")));
		Assert.True(body.velocity.y > 0);
		Scenes.Trigger(runner, GameObject.FindWithTag("Gold_3"));
		Assert.Equal("3", Scenes.Text("GoldCount"));
		Stone stone = GameObject.FindWithTag("Stone").GetComponent<Stone>();
		GameObject release = stone.release.gameObject;
		// The release object is triggered by the runner; the following frame lets it leave, and
		// the stone's gravityScale is checked as 5.
		Scenes.Trigger(release, runner);
		Engine.Run();
		Assert.Equal(5, stone.rigidbody2D.gravityScale);
		Assert.DoesNotContain(release, Engine.objects);

		Crash("Deer");
		// After a crash every collider on the runner is a trigger, its sorting layer changes, it
		// loses its run speed and the GUI reports that it has stopped.
		Assert.All(runner.GetComponent<PlayerControl>().GetComponents<Collider2D>(), c => Assert.True(c.isTrigger));
		Assert.Equal("Zero_2", runner.GetComponent<SpriteRenderer>().sortingLayerName);
		Assert.NotEqual(5, body.velocity.x);
		Assert.True(Scenes.Find("GUI").GetComponent<GUIControl>().stop);
	}

	[Fact]
	public void PauseStopsTimeCameraAndSoundAndResumeUndoesIt()
	{
		Launch();
		Endless();
		CameraFollow follow = Scenes.Find("Camera").GetComponent<CameraFollow>();

		// Pause freezes time and sound, stops the camera from following, moves the HUD off to x
		// 1000 and brings the PausePanel in to x 0; Resume reverses each of these.
		Scenes.Tap("Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.True(follow.stopFollow);
		Assert.Equal(1000, Scenes.Find("HUD").transform.position.x);
		Assert.Equal(0, Scenes.Find("PausePanel").transform.position.x);

		Scenes.Tap("Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.False(follow.stopFollow);
		Assert.Equal(0, Scenes.Find("HUD").transform.position.x);
		Assert.Equal(1000, Scenes.Find("PausePanel").transform.position.x);
	}

	[Fact]
	public void MissionTilesShowTheirStageAndSellTheNextLevel()
	{
		Launch();
		// One mission level and 60 coins, so Mission2 is on sale at 50, and buying it leaves 60 −
		// 50 = 10.
		Game.MissionsLevelUp(1);
		Game.AddGold(60);
		Open("Missions");

		Assert.True(Scenes.Find("SuccessIco1").activeSelf);
		Assert.Equal("InLevelBuy", TextureOf("Mission2").name);
		Assert.Equal("50", Scenes.Text("Price2"));
		Assert.Equal("Mission3", TextureOf("Mission3").name);

		Assert.Contains("clipBuy", Output(() => Scenes.Tap("Mission2")));
		Assert.Equal(10, Game.allGold);
		Assert.Equal(2, Game.MissionsLevel(1, true));
		Assert.Equal("InLevelUnlocked", TextureOf("Mission2").name);
		Assert.Equal("10", Scenes.Text("InAllGold"));
		// Mission3 is two levels beyond the one reached, so tapping it only plays the blocked
		// sound.
		Assert.Contains("clipBlocked", Output(() => Scenes.Tap("Mission3")));
	}

	[Fact]
	public void GalleryCardsAreBoughtInOrderAndOpenTheirBox()
	{
		Launch();
		// 25 coins buys Card1 for 10, leaving 15, which is not enough for Card2; Card2's price
		// text then has a red value of 1.
		Game.AddGold(25);
		Open("Gallery");
		Assert.Equal("InCardBuy", TextureOf("Card1").name);
		Assert.Equal("Card2", TextureOf("Card2").name);

		Scenes.Tap("Card1");
		Assert.Equal(15, Game.allGold);
		Assert.Equal(1, Game.galleryCard);
		Assert.Equal("InCardUnlocked", TextureOf("Card1").name);
		Assert.Equal("InCardMoreCoins", TextureOf("Card2").name);
		Assert.Equal(1, Scenes.Find("CardPrice2").GetComponent<GUIText>().color.r);

		// A second tap on a card already bought opens its box instead of buying it.
		Scenes.Tap("Card1");
		Assert.Equal("cardBoxPhoto1", TextureOf("Photo").name);
		Assert.Equal("Animal 1", Scenes.Text("Name"));
		Assert.Equal("Lives in the forest.\nEats berries.", Scenes.Text("Text"));
	}

	[Fact]
	public void AgeGroupIsARadioChoiceThatIsSaved()
	{
		Launch();
		Scenes.Tap("Settings");
		Engine.Run();
		Assert.Equal("btnSelected", TextureOf("Age2").name);

		Scenes.Tap("Age3");
		Assert.Equal(3, Game.ageRange);
		Assert.Equal(3, PlayerPrefs.GetInt("ageRange"));
		Assert.Equal("btnSelected", TextureOf("Age3").name);
		// The choice works like a radio button: only Age3 shows btnSelected, and the other two go
		// back to their own textures.
		Assert.Equal("Age2", TextureOf("Age2").name);
		Assert.Equal("Age1", TextureOf("Age1").name);
	}

	[Fact]
	public void LanguageChoiceIsSavedAndReloadsTheSceneInIt()
	{
		Launch();
		Assert.Equal("Forest run", Scenes.Text("Title"));
		Scenes.Tap("Settings");
		Scenes.Tap("LanguagePl");
		Engine.Run();

		Assert.Equal("pl", PlayerPrefs.GetString("language"));
		Assert.Null(Scenes.Find("SettingsPanel(Clone)"));
		// After the reload the title, the coin text and the textures all come up in Polish, going
		// by the saved language.
		Assert.Equal("Leśny bieg", Scenes.Text("Title"));
		Assert.Equal("0 monet", Scenes.Text("AllGold"));
		Assert.Equal("Endless_pl", TextureOf("Endless").name);
		Assert.Equal("BestScore_pl", TextureOf("BestScore").name);
		Assert.Equal("Logo_pl", TextureOf("Logo").name);
	}

	[Fact]
	public void SoundAndMusicSwitchOffAndOn()
	{
		Launch();
		AudioSource music = GameObject.FindWithTag("Music").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Scenes.Tap("Settings");

		Scenes.Tap("Sound");
		// A settingsSound of 1 stands for off in this game: listener paused and the button showing
		// btnOff.
		Assert.Equal(1, Game.settingsSound);
		Assert.True(AudioListener.pause);
		Assert.Equal("btnOff", TextureOf("Sound").name);
		Scenes.Tap("MusicSwitch");
		Assert.False(music.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("settingsMusic"));

		Scenes.Tap("Sound");
		Scenes.Tap("MusicSwitch");
		Assert.False(AudioListener.pause);
		Assert.True(music.isPlaying);
		Assert.Equal("Sound", TextureOf("Sound").name);
		AudioSource birds = Scenes.Find("Birds").GetComponent<AudioSource>();
		// SendMessage reaches the Birds script's AudioOn and AudioOff directly.
		Scenes.Find("Birds").SendMessage("AudioOn", null);
		Assert.True(birds.isPlaying);
		Scenes.Find("Birds").SendMessage("AudioOff", null);
		Assert.False(birds.isPlaying);

		// Menu opened alone has no GameControl, so this checks that the Sound switch still works
		// without one.
		OpenAlone("Menu");
		Scenes.Tap("Settings");
		Scenes.Tap("Sound");
		Assert.Equal("btnOff", TextureOf("Sound").name);
	}

	[Fact]
	public void ButtonsChangeScenesOpenAndClosePanelsAndQuit()
	{
		Launch();
		Scenes.Tap("Settings");
		Assert.NotNull(Scenes.Find("SettingsPanel(Clone)"));
		Scenes.Tap("Close");
		Assert.Null(Scenes.Find("SettingsPanel(Clone)"));

		Scenes.Tap("Gallery");
		Assert.Equal("Gallery", Application.loadedLevelName);
		Engine.Run();
		Scenes.Tap("Back");
		Assert.Equal("Menu", Application.loadedLevelName);
		Engine.Run();
		Scenes.Tap("Quit");
		Assert.True(Engine.quit);
		// The Quit button is left showing btnActive after the tap.
		Assert.Equal("btnActive", TextureOf("Quit").name);

		// The Gallery button also works from a Menu opened alone, with no GameControl.
		OpenAlone("Menu");
		Scenes.Tap("Gallery");
		Assert.Equal("Gallery", Application.loadedLevelName);
	}

	[Fact]
	public void FiguresShowValuesCountersAndFramesPerSecond()
	{
		Launch();
		Game.AddGold(42);
		// AllGold's text is reloaded by hand after AddGold, before it is read.
		Scenes.Find("AllGold").GetComponent<PrintData>().loadData();
		Engine.Run(50);

		Assert.Equal("42 coins", Scenes.Text("AllGold"));
		Assert.Equal("Forest run", Scenes.Text("TitleShadow"));
		Assert.Equal(0.505f, Scenes.Find("TitleShadow").transform.position.x, 3);
		// After 50 frames the FPS text has to read 50 or 51.
		Assert.InRange(int.Parse(Scenes.Text("FPS")), 50, 51);
	}

	[Fact]
	public void LeaderboardsAndAchievementsGetRecordsAndShowThem()
	{
		Launch();
		Game.lastDistance = 120;
		Game.MissionsLevelUp(1);
		Service.leaderboards.Clear();
		Service.unlocked.Clear();
		// Records are written and the service is emptied, then the game relaunches without wiping
		// PlayerPrefs, so the launch has to report the stored distance and missions again.
		Launch(false);

		Assert.Equal(120, Service.leaderboards["best_distance_2"]);
		string shown = Output(() => { Scenes.Tap("BestScore"); Scenes.Tap("Achievements"); });
		Assert.Contains("leaderboard best_distance_2: 120", shown);
		Assert.Contains("achievement distance_100: unlocked", shown);
		Assert.Contains("achievement missions_1: unlocked", shown);
		// Only mission level 1 was reached, so the missions_3 achievement must not be listed.
		Assert.DoesNotContain("missions_3", shown);
	}

	[Fact]
	public void ScreenFittingAndSceneryFollowTheScreenAndTheCamera()
	{
		Launch();
		GameObject logo = Scenes.Find("Logo");
		// The expected y is worked out with the same float steps rather than given as a literal,
		// and compared to 4 decimal places.
		Assert.Equal(0.75f * (800f / 480f) / 1.7777778f, logo.transform.position.y, 4);
		Assert.Equal(160, logo.GetComponent<GUITexture>().pixelInset.width);
		Assert.Equal(80, logo.GetComponent<GUITexture>().pixelInset.height);
		Assert.Equal(16, Scenes.Find("Title").GetComponent<GUIText>().fontSize);

		Endless();
		Transform camera = Scenes.Find("Camera").transform;
		Transform hills = Scenes.Find("Hills").transform;
		Engine.Run(20);
		Assert.Equal(Runner.transform.position.x, camera.position.x);
		// The hills move at half the camera's x, and the camera sits at the runner's x.
		Assert.Equal(camera.position.x * 0.5f, hills.position.x, 3);
		// Skip(1) drops the first transform returned, so only the remaining three x positions, 8,
		// 9 and 10, are compared.
		Assert.Equal(new[] { 8f, 9f, 10f }, Scenes.Find("GoldRow").transform.GetComponentsInChildren<Transform>().Skip(1).Select(t => t.position.x));

		GameObject water = Engine.objects.First(go => go.name == "Water");
		// The runner enters the water twice, yet only one Splash clone may exist afterwards.
		Scenes.Trigger(water, Runner);
		Scenes.Trigger(water, Runner);
		Engine.Run();
		GameObject splash = Assert.Single(Engine.objects, go => go.name == "Splash(Clone)");
		Assert.Equal("Front", splash.GetComponent<Renderer>().sortingLayerName);
		Assert.Equal(5, splash.GetComponent<Renderer>().sortingOrder);
	}
}
