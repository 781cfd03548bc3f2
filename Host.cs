// Plays the Unity engine's part for the game.
using UnityEngine;

/// <summary>
/// Runs the game outside Unity by creating its object with a ball prefab and two text displays,
/// sending it Start, then turning each input line into frames. Each word of a line is sent as a
/// message, a number sets how many frames run, and the line itself is the held keys. Every frame
/// calls Update and the coroutines, then drops each ball by a tenth of its gravityScale; below -3.3
/// a ball within 1.5 of the catcher is caught, and any other is reported invisible.
/// </summary>
public static class Host
{
	public static ct_movement Build()
	{
		var game = new ct_movement { BallPrefab = new GameObject("ball", new Rigidbody2D(), new ballCollision()), ScoreDisplay = new(), HighscoreDisplay = new() };
		GameObject.scene = [new GameObject("catching_thing", game)];
		game.gameObject.SendMessage("Start");
		return game;
	}

	public static void Play(ct_movement game, string line)
	{
		// One frame runs unless a word parses as a number, and the last such number wins.
		int frames = 1;
		foreach (var word in line.Split())
		{
			game.gameObject.SendMessage(word);
			if (int.TryParse(word, out var count))
				frames = count;
		}
		// Pressed is cleared after the first Update, so GetKeyDown sees the keys for one frame
		// only while GetKey sees them for all frames.
		Input.held = Input.pressed = line;
		while (frames-- > 0)
		{
			game.gameObject.SendMessage("Update");
			Input.pressed = "";
			game.RunCoroutines();
			foreach (var ball in GameObject.scene.Where(g => g.name == "ball").ToList())
			{
				if ((ball.transform.position.y -= ball.GetComponent<Rigidbody2D>().gravityScale * 0.1f) < -3.3f)
					if (Math.Abs(ball.transform.position.x - game.transform.position.x) <= 1.5f)
						ball.SendMessage("OnCollisionEnter2D", new Collision2D());
					else
						ball.SendMessage("OnBecameInvisible");
			}
		}
		Console.WriteLine($"Score {game.ScoreDisplay.text}, {game.HighscoreDisplay.text}, catcher at {game.transform.position.x}, balls at " + string.Join(", ", GameObject.scene.Where(g => g.name == "ball").Select(g => g.transform.position)));
	}

	static void Main()
	{
		var game = Build();
		while (Console.ReadLine() is string line)
			Play(game, line);
	}
}
