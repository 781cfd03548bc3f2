/*
 * Moves the catcher with the arrow keys or with UI-started coroutines, wrapping it from one screen
 * edge to the other, and runs the rounds. Space or the start button resets the prefab's gravity
 * and starts spawning a ball every 1.5 seconds. Balls call BallHit to raise the score and speed up
 * later balls, and BallMissed to end the round. Update then stops spawning, saves a new highscore
 * in PlayerPrefs and clears the score.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ct_movement: MonoBehaviour
{
	public GameObject BallPrefab;
	private bool GameOn;
	private float spawnPoint;
	/// <summary>
	/// Starting true makes the first Update run the game-over reset once before any round begins.
	/// </summary>
	private bool gameOverPending = true;
	public Text ScoreDisplay;
	public Text HighscoreDisplay;
	public int score;
	public int round;
	private bool KeepGoingLeft = true;
	private bool KeepGoingRight = true;
	private void Start()
	{
		HighscoreDisplay.text = "Highscore: " + PlayerPrefs.GetInt("highscore");
		BallPrefab.GetComponent<Rigidbody2D>().gravityScale = 1.25f;
	}

	private void Update()
	{
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			GoLeft();
		}
		if (Input.GetKey(KeyCode.RightArrow))
		{
			GoRight();
		}
		if (!GameOn && gameOverPending)
		{
			StopCoroutine("BallSpawner");
			Debug.Log("Game over");
			if (score > PlayerPrefs.GetInt("highscore"))
			{
				PlayerPrefs.SetInt("highscore", score);
				PlayerPrefs.Save();
				HighscoreDisplay.text = "Highscore: " + PlayerPrefs.GetInt("highscore");
			}
			score = 0;
			ScoreDisplay.text = score.ToString();
			gameOverPending = false;
		}
		if (!GameOn && Input.GetKeyDown(KeyCode.Space))
		{
			GameOn = true;
			BallPrefab.GetComponent<Rigidbody2D>().gravityScale = 1.25f;
			StartCoroutine("BallSpawner");
			Debug.Log("Game on");
		}
	}

	private IEnumerator BallSpawner()
	{
		while (true)
		{
			// The integer overload excludes the maximum, so x is a whole number from -8 to 7.
			spawnPoint = UnityEngine.Random.Range(-8, 8);
			Instantiate(BallPrefab, new Vector2(spawnPoint, 5f), Quaternion.identity);
			Debug.Log("Ball spawned");
			yield return new WaitForSeconds(1.50f);
			Debug.Log("Wait is over");
		}
	}

	public void BallHit()
	{
		Debug.Log("BallHit");
		score++;
		ScoreDisplay.text = score.ToString();
		// Only balls spawned afterwards fall faster, because Instantiate clones the prefab; each
		// game start resets gravity to 1.25.
		BallPrefab.GetComponent<Rigidbody2D>().gravityScale += 0.05f;
	}

	public void BallMissed()
	{
		Debug.Log("BallMissed");
		GameOn = false;
		gameOverPending = true;
		// Balls still falling with the old round value skip their own miss report.
		round++;
	}

	public void StartGameButtonClick()
	{
		if (!GameOn)
		{
			GameOn = true;
			BallPrefab.GetComponent<Rigidbody2D>().gravityScale = 1.25f;
			StartCoroutine("BallSpawner");
		}
	}

	private void GoLeft()
	{
		transform.Translate(Vector2.left * Time.deltaTime * 25f);
		// Passing x -11 moves the catcher to x 11 and sets y back to -3.3.
		if (transform.position.x < -11f)
		{
			transform.position = new Vector3(11f, -3.3f, 0f);
		}
	}
	private void GoRight()
	{
		transform.Translate(Vector2.right * Time.deltaTime * 25f);
		if (transform.position.x > 11f)
		{
			transform.position = new Vector3(-11f, -3.3f, 0f);
		}
	}
	public void StartGoingLeft()
	{
		StartCoroutine("GoingLeft");
	}
	public void StartGoingRight()
	{
		StartCoroutine("GoingRight");
	}
	public void Stop()
	{
		StopCoroutine("GoingRight");
		StopCoroutine("GoingLeft");
	}
	private IEnumerator GoingRight()
	{
		while (true)
		{
			GoRight();
			yield return new WaitForEndOfFrame();
		}
	}
	private IEnumerator GoingLeft()
	{
		while (true)
		{
			GoLeft();
			yield return new WaitForEndOfFrame();
		}
	}
}
