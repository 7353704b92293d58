// Starts the game on the engine stand-in and plays one short session, doing the engine's part:
// the frames, the player's taps and the physics contacts with the runner.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

Scenes.Register();
Application.LoadLevel("Intro");
Scenes.RunUntil("Menu");
Engine.Run();
Console.WriteLine("Menu: " + Scenes.Text("Title") + ", coins: " + Scenes.Text("AllGold"));

Scenes.Tap("Endless");
Scenes.RunUntil("Arena");
Engine.Run();
GameObject runner = GameObject.FindWithTag("Player");
Rigidbody2D body = runner.GetComponent<Rigidbody2D>();
HashSet<GameObject> passed = new HashSet<GameObject>();

// The runner runs; the Points it passes reach it as trigger contacts.
void RunFor(int frames)
{
	for (int i = 0; i < frames; i++)
	{
		Engine.Run();
		foreach (GameObject point in Engine.objects.Where(go => go.tag == "Point" && go.transform.position.x <= runner.transform.position.x).ToList())
			if (passed.Add(point))
				Scenes.Trigger(runner, point);
	}
}

RunFor(40);
Console.WriteLine("Running: x " + runner.transform.position.x.ToString("0.0") + ", " + Scenes.Text("Distance"));

Scenes.Tap("Jump");
RunFor(15);
Console.WriteLine("Jumped: y " + runner.transform.position.y.ToString("0.0"));
// Back on the ground, as gravity and the ground's collider would have it.
body.velocity = new Vector2(body.velocity.x, 0);
runner.transform.position = new Vector3(runner.transform.position.x, 1, 0);
RunFor(5);

foreach (string tag in new[] { "Gold_1", "Gold_2", "Gold_3", "Gold_4" })
	Scenes.Trigger(runner, GameObject.FindWithTag(tag));
Engine.Run();
Console.WriteLine("Gold: " + Scenes.Text("GoldCount"));

GameObject stone = GameObject.FindWithTag("Stone");
Scenes.Trigger(stone.GetComponent<Stone>().release.gameObject, runner);
RunFor(20);
Scenes.Hit(runner, stone, stone.transform.position.y);
Console.WriteLine("Crashed into the stone at x " + runner.transform.position.x.ToString("0.0"));

Engine.Run(110);
Console.WriteLine("Result: " + Scenes.Find("Info").GetComponent<GUITexture>().texture.name
	+ " | distance " + Scenes.Text("LastDistance") + " | gold " + Scenes.Text("LastGold")
	+ " | score " + Scenes.Text("LastScore") + " | best " + Scenes.Text("TopScore"));

Scenes.Tap("ResultMenu");
Scenes.RunUntil("Menu");
Engine.Run();
Console.WriteLine("Menu: coins: " + Scenes.Text("AllGold"));
Scenes.Tap("BestScore");
