// Plays the game's jobs through the host.
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void CatcherWrapsAndFollowsButtons()
	{
		var game = Host.Build();
		Host.Play(game, "RightArrow 23");
		Assert.Equal(-11, game.transform.position.x);
		Host.Play(game, "StartGoingRight");
		Host.Play(game, "Stop 3");
		Assert.Equal(-10, game.transform.position.x);
	}

	[Fact]
	public void CatchThenMissSavesHighscore()
	{
		// The PlayerPrefs stub stores this key as a file, so zeroing it keeps an earlier run's
		// highscore out of this test.
		PlayerPrefs.SetInt("highscore", 0);
		var game = Host.Build();
		Host.Play(game, "StartGameButtonClick");
		// Puts the catcher under the new ball so that the ball is caught when it falls.
		game.transform.position.x = GameObject.Find("ball").transform.position.x;
		Host.Play(game, "70");
		// Moves the catcher far from every ball so that the next ball is missed.
		game.transform.position.x = 20;
		Host.Play(game, "150");
		Assert.Equal("Highscore: 1", game.HighscoreDisplay.text);
	}
}
