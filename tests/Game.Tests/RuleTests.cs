/*
 * Xunit rule tests drive the game through the GameTest base, whose shared Game, Runner, Scenes and
 * Engine handles each test reaches after calling Launch first. Most tests then set
 * PlayerPrefs-backed values on Game, or tap and trigger scene objects, and step frames with
 * Engine.Run. They then check saved keys, flags, textures, or the clip names found in text
 * captured by Output. Launch(false) starts again over the saved preferences, so the tests can
 * check what survives a restart.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules of GameControl that every job rests on: records, age groups, gold, saving, sound.
/// </summary>
public class GameControlRules : GameTest
{
	[Fact]
	public void RecordsAreSavedOnlyWhenBeatenAndNeverWithAMissionStatus()
	{
		Launch();
		Game.lastScore = 10;
		// The key ends in 2 because 2 is the default age group, as the Reset checks below show.
		Assert.Equal(10, PlayerPrefs.GetInt("topScore_2"));
		Assert.True(Game.newRecord);
		// Reading newRecord clears it, so a beaten record reports true exactly once.
		Assert.False(Game.newRecord);

		Game.lastScore = 5;
		Assert.Equal(10, Game.topScore);
		Assert.False(Game.newRecord);

		// Once a mission status is set, neither score nor gold counts as a record, and
		// IDLevelStatus is also cleared by the first read.
		Game.IDLevelStatus = 1;
		Game.lastScore = 20;
		Game.lastGold = 20;
		Assert.Equal(10, Game.topScore);
		Assert.Equal(0, Game.topGold);
		Assert.Equal(1, Game.IDLevelStatus);
		Assert.Equal(0, Game.IDLevelStatus);
	}

	[Fact]
	public void RecordsAndMissionProgressBelongToTheAgeGroup()
	{
		Launch();
		Game.ageRange = 1;
		Game.lastDistance = 7;
		Game.MissionsLevelUp(1);
		// Switching to age group 2 must show that group's own empty values, while group 1 keeps
		// distance 7 under its suffixed key and leaderboard entry.
		Game.ageRange = 2;

		Assert.Equal(0, Game.topDistance);
		Assert.Equal(0, Game.MissionsLevel(1));
		Assert.Equal(7, PlayerPrefs.GetInt("topDistance_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("missionsLevel_1"));
		Assert.Equal(7, Service.leaderboards["best_distance_1"]);
		Assert.Equal(0, Game.MissionsLevel(2));
	}

	[Fact]
	public void GoldIsCappedAt5000AndNeverTakenBeyondTheBalance()
	{
		Launch();
		Game.AddGold(4900);
		// 4900 + 300 = 5200, which the cap trims to 5000.
		Game.AddGold(300);
		Assert.Equal(5000, Game.allGold);

		// Taking more than the balance fails and leaves the balance untouched, and taking all of
		// it saves 0.
		Assert.False(Game.TakeGold(5001));
		Assert.Equal(5000, Game.allGold);
		Assert.True(Game.TakeGold(5000));
		Assert.Equal(0, PlayerPrefs.GetInt("allGold"));
	}

	[Fact]
	public void ANewLaunchReadsSavedProgressAndResetWritesTheDefaults()
	{
		Launch();
		Game.ageRange = 3;
		Game.language = "pl";
		Game.AddGold(100);
		// The mission line flagged true starts at 1, as the post-Reset check shows, so one
		// level-up makes it 2.
		Game.MissionsLevelUp(1, true);
		Game.galleryCard = 2;

		Launch(false);
		Assert.Equal(3, Game.ageRange);
		Assert.Equal("pl", Game.language);
		Assert.Equal(100, Game.allGold);
		Assert.Equal(2, Game.MissionsLevel(1, true));
		Assert.Equal(2, Game.galleryCard);

		// Reset puts defaults in memory at once and also writes them, since the next Launch(false)
		// reads them back.
		Game.Reset();
		Assert.Equal(0, Game.allGold);
		Assert.Equal(2, Game.ageRange);
		Launch(false);
		Assert.Equal(2, Game.ageRange);
		Assert.Equal("en", Game.language);
		Assert.Equal(0, Game.allGold);
		Assert.Equal(1, Game.MissionsLevel(1, true));
		Assert.Equal(0, Game.galleryCard);
	}

	[Fact]
	public void SoundSettingsAreReappliedOnEverySceneLoadAndOnApplicationPause()
	{
		Launch();
		Game.Settings("music", 1);
		AudioListener.pause = true;
		// Loading a scene applies the settings again: music set to 1 keeps the Music source
		// silent, and the listener is unpaused while sound is on.
		Open("Menu");
		Assert.False(GameObject.FindWithTag("Music").GetComponent<AudioSource>().isPlaying);
		Assert.False(AudioListener.pause);

		Game.gameObject.SendMessage("OnApplicationPause", true);
		Assert.False(AudioListener.pause);
		Game.Settings("sound", 1);
		AudioListener.pause = false;
		// With sound set to 1, a pause event reapplies the setting and pauses the listener.
		Game.gameObject.SendMessage("OnApplicationPause", true);
		Assert.True(AudioListener.pause);
	}
}

/// <summary>
/// The rules of a round in the arena: level order, mission progress, the end of a round.
/// </summary>
public class ArenaRules : GameTest
{
	static string ActiveLevel()
	{
		// Single throws unless exactly one Level object is active.
		return Engine.objects.Single(go => go.name.StartsWith("Level")).name;
	}

	static void ReachNextLevel()
	{
		Scenes.Trigger(Scenes.Find("NextLevel"), Runner);
	}

	[Fact]
	public void TheFirstPassPlaysEveryLevelOnceInItsGroupAndLaterPassesTheLeastPlayed()
	{
		Launch();
		Endless();
		// Passing an unexplained value to levelsRandom isolates the ordering rule being checked.
		Scenes.Find("Arena").GetComponent<ArenaControl>().levelsRandom = 60;
		List<string> played = new List<string> { ActiveLevel() };
		for (int i = 0; i < 5; i++)
		{
			Runner.transform.position = new Vector3(Scenes.LevelLength, 1, 0);
			ReachNextLevel();
			// Passing the trigger moves the runner back to x = 0, checked to 3 decimal places.
			Assert.Equal(0, Runner.transform.position.x, 3);
			Engine.Run();
			played.Add(ActiveLevel());
		}

		// Six levels are played: the opening level plus five advances. The first two are levels 1
		// and 2 in either order, then level 3. Each of the three ends up played exactly twice.
		Assert.Equal(new[] { "Level1_age2(Clone)", "Level2_age2(Clone)" }, played.Take(2).OrderBy(n => n));
		Assert.Equal("Level3_age2(Clone)", played[2]);
		Assert.All(played.GroupBy(n => n), g => Assert.Equal(2, g.Count()));
	}

	[Fact]
	public void TransitionsCycleInEndlessRuns()
	{
		Launch();
		Endless();
		List<string> transitions = new List<string>();
		for (int i = 0; i < 3; i++)
		{
			Scenes.Trigger(Scenes.Find("TransitionGen"), Runner);
			Engine.Run();
			transitions.Add(Engine.objects.Single(go => go.name.StartsWith("Transition") && go.name.EndsWith("(Clone)")).name);
		}

		// Two transitions alternate, so the third matches the first.
		Assert.NotEqual(transitions[0], transitions[1]);
		Assert.Equal(transitions[0], transitions[2]);
	}

	[Fact]
	public void OnlyAWinOnTheHighestReachedMissionLevelUnlocksTheNext()
	{
		Launch();
		// Two level-ups set the reached mission level to 2.
		Game.MissionsLevelUp(1);
		Game.MissionsLevelUp(1);
		foreach (int level in new[] { 1, 3 })
		{
			Game.IDLevel = level;
			Game.IDMissions = 1;
			Open("Arena");
			Assert.NotNull(Scenes.Find("Level" + level + "_age2(Clone)"));
			ReachNextLevel();
			// Winning level 1, below the reached level, leaves the value at 2, and winning level 3
			// raises it to 3.
			Assert.Equal(level == 1 ? 2 : 3, Game.missionsLevel);
		}
	}

	[Fact]
	public void AMissionCrashFailsWithoutRecordsOrProgressAndOffersPlayAgain()
	{
		Launch();
		Game.IDLevel = 1;
		Game.IDMissions = 1;
		Open("Arena");
		// Gold is picked up before the crash so the check on topGold shows that a failed mission
		// drops it.
		Scenes.Trigger(Runner, GameObject.FindWithTag("Gold_4"));
		Crash();
		WaitForResult();

		Assert.Equal("infoFailed", TextureOf("Info").name);
		Assert.Equal("heroSad", TextureOf("Hero").name);
		Assert.Null(Scenes.Find("Next"));
		Assert.Equal(0, Game.topGold);
		Assert.Equal(0, Game.missionsLevel);
		Scenes.Tap("PlayAgain");
		Engine.Run();
		Assert.NotNull(Scenes.Find("Level1_age2(Clone)"));
	}

	[Fact]
	public void ADeadlyContactEndsTheRunOnceHoweverManyFollow()
	{
		Launch();
		Endless();
		string output = Output(() =>
		{
			// The three deadly contacts and the extra EndGame must end the run once: no collision
			// clip, one Result panel.
			Crash("Abyss");
			Crash("Stone");
			Crash("Deer");
			Scenes.Find("Arena").GetComponent<ArenaControl>().EndGame();
			WaitForResult();
		});

		Assert.DoesNotContain("collisionClip", output);
		Assert.Single(Engine.objects, go => go.name == "Result(Clone)");
		Assert.Equal("infoFailed", TextureOf("Info").name);
	}
}

/// <summary>
/// The rules of the runner's moves: jumping, dropping through, release, landing.
/// </summary>
public class RunnerRules : GameTest
{
	static void Touch(GameObject other)
	{
		// The contact point sits at the other object's x and at y 0.5, which stands for the runner
		// touching it from above.
		Runner.SendMessage("OnCollisionStay2D", new Collision2D(other.GetComponent<Collider2D>(), new Vector2(other.transform.position.x, 0.5f)));
	}

	[Fact]
	public void TheRunnerCannotJumpInTheAir()
	{
		Launch();
		Endless();
		Runner.transform.position = new Vector3(2, 5, 0);
		Engine.Run();

		Assert.DoesNotContain("jumpClip", Output(() => Scenes.Tap("Jump")));
		// Jump in the air is ignored completely: no sound and no upward velocity.
		Assert.Equal(0, Runner.GetComponent<Rigidbody2D>().velocity.y);
	}

	[Fact]
	public void DownDropsOnlyThroughGroundVAndGroundSwitchMakesItSolid()
	{
		Launch();
		Endless();
		GameObject ground = GameObject.FindWithTag("Ground");
		GameObject platform = GameObject.FindWithTag("GroundV");

		Scenes.Tap("Down");
		// Plain Ground stays solid even with Down pending, and only GroundV becomes a trigger on
		// layer 13 as the runner falls through.
		Touch(ground);
		Assert.False(ground.GetComponent<Collider2D>().isTrigger);
		Touch(platform);
		Assert.True(platform.GetComponent<Collider2D>().isTrigger);
		Assert.Equal(13, platform.layer);
		Assert.True(Runner.GetComponent<Rigidbody2D>().velocity.y < 0);

		// GroundSwitch restores the platform to a solid collider on the ground layer.
		Scenes.Trigger(Scenes.Find("GroundSwitch"), platform);
		Assert.False(platform.GetComponent<Collider2D>().isTrigger);
		Assert.Equal(Scenes.GroundLayer, platform.layer);

		Engine.Run();
		// After a frame the Down request is used up, so touching again does not reopen the
		// platform.
		Touch(platform);
		Assert.False(platform.GetComponent<Collider2D>().isTrigger);
	}

	[Fact]
	public void AStuckRunnerIsReleasedThroughTheGround()
	{
		Launch();
		Endless();
		Runner.GetComponent<PlayerControl>().maxSpeed = 0;
		// With maxSpeed 0 the runner stands still for 5 frames, which counts as stuck, so the
		// ground under it is converted into a GroundV trigger.
		Engine.Run(5);
		GameObject ground = GameObject.FindWithTag("Ground");

		Touch(ground);
		Assert.True(ground.GetComponent<Collider2D>().isTrigger);
		Assert.Equal("GroundV", ground.tag);
		Assert.Equal(13, ground.layer);
	}

	[Theory]
	[InlineData(5, null)]
	[InlineData(20, "downClip0")]
	[InlineData(40, "downClip1")]
	public void LandingPlaysASoundByAirtime(int framesInTheAir, string clip)
	{
		Launch();
		Endless();
		Runner.transform.position = new Vector3(2, 5, 0);
		Engine.Run(framesInTheAir);
		Runner.transform.position = new Vector3(Runner.transform.position.x, 1, 0);
		string heard = Output(() => Engine.Run());

		if (clip == null)
			Assert.DoesNotContain("downClip", heard);
		else
			Assert.Contains(clip, heard);
	}
}

/// <summary>
/// The rules of the buttons: panels that block, pause from the arena, sound on resume, cards.
/// </summary>
public class ButtonRules : GameTest
{
	[Fact]
	public void AnOpenPanelBlocksTheButtonsBeneathUntilItCloses()
	{
		Launch();
		Scenes.Tap("Help");
		// While Help is open, Gallery and Settings taps do nothing, and the scene stays Menu.
		Scenes.Tap("Gallery");
		Scenes.Tap("Settings");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Null(Scenes.Find("SettingsPanel(Clone)"));

		Scenes.Tap("CloseHelp");
		Assert.Null(Scenes.Find("HelpPanel(Clone)"));
		Scenes.Tap("Gallery");
		Assert.Equal("Gallery", Application.loadedLevelName);
	}

	[Fact]
	public void AnOpenCardBoxBlocksTheOtherCardsAndTooFewCoinsAreRefused()
	{
		Launch();
		Game.galleryCard = 1;
		Game.AddGold(5);
		Open("Gallery");
		Scenes.Tap("Card1");
		// With the card box open, the other card produces no output at all.
		Assert.Equal(string.Empty, Output(() => Scenes.Tap("Card2")));

		Scenes.Tap("CloseBox");
		// Five coins are too few for card 2, so only the blocked clip plays and gold and card
		// progress stay as they were.
		Assert.Contains("clipBlocked", Output(() => Scenes.Tap("Card2")));
		Assert.Equal(5, Game.allGold);
		Assert.Equal(1, Game.galleryCard);
	}

	[Fact]
	public void ThePausePanelLeadsBackToTheMenuWithTimeRunning()
	{
		Launch();
		Endless();
		Scenes.Tap("Pause");
		Assert.True(Game.btnPause);

		Scenes.Tap("PauseMenu");
		// Leaving through the pause panel must restore time scale 1 and clear both pause flags.
		Scenes.RunUntil("Menu");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Game.btnPause);
		Assert.False(Game.pause);
	}

	[Fact]
	public void ResumeKeepsTheSoundOffWhenItIsSwitchedOff()
	{
		Launch();
		Game.Settings("sound", 1);
		Endless();
		Scenes.Tap("Pause");
		Scenes.Tap("Resume");

		Assert.Equal(1, Time.timeScale);
		// Resume restores time but keeps the listener paused while sound is set to 1.
		Assert.True(AudioListener.pause);
	}
}
