using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The engine stand-in holds global state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as a player does: the scenes of the example loaded through the engine stand-in.
/// </summary>
public abstract class GameTest
{
	protected static GameControl Game
	{
		get { return GameObject.FindWithTag("GameControl").GetComponent<GameControl>(); }
	}

	protected static GameObject Runner
	{
		get { return GameObject.FindWithTag("Player"); }
	}

	protected static PlayGamesPlatform Service
	{
		get { return PlayGamesPlatform.Instance; }
	}

	/// <summary>
	/// A launch up to the started Menu; a fresh install forgets PlayerPrefs and the service's records.
	/// </summary>
	protected static void Launch(bool freshInstall = true)
	{
		Engine.NewSession();
		if (freshInstall)
		{
			PlayerPrefs.DeleteAll();
			Service.leaderboards.Clear();
			Service.unlocked.Clear();
		}
		Scenes.Register();
		Application.LoadLevel("Intro");
		Scenes.RunUntil("Menu");
		Engine.Run();
	}

	/// <summary>
	/// A scene started on its own, as the editor plays it: no Intro, so no GameControl.
	/// </summary>
	protected static void OpenAlone(string scene)
	{
		Engine.NewSession();
		Scenes.Register();
		Open(scene);
	}

	/// <summary>
	/// The scene loaded, its scripts started and the objects they made started too.
	/// </summary>
	protected static void Open(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Run(3);
	}

	/// <summary>
	/// The endless arena through the Menu's button and the Loading scene, started.
	/// </summary>
	protected static void Endless()
	{
		Scenes.Tap("Endless");
		Scenes.RunUntil("Arena");
		Engine.Run(2);
	}

	protected static void Crash(string tag = "Stone")
	{
		GameObject obstacle = GameObject.FindWithTag(tag);
		Scenes.Hit(Runner, obstacle, obstacle.transform.position.y);
	}

	/// <summary>
	/// The crash clips at 1 s and the result screen at 2 s.
	/// </summary>
	protected static void WaitForResult()
	{
		Engine.Run(110);
	}

	protected static Texture TextureOf(string name)
	{
		return Scenes.Find(name).GetComponent<GUITexture>().texture;
	}

	/// <summary>
	/// What the game writes to the console while act runs: sounds and the service's lists.
	/// </summary>
	protected static string Output(Action act)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			act();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
