/*
 * Each ball scores a hit on any collision, or reports a miss when it leaves view untouched during
 * the round it spawned in.
 */
using UnityEngine;

public class ballCollision: MonoBehaviour
{
	public ct_movement Script;
	private bool catched;
	private int round;
	private void Start()
	{
		Script = GameObject.Find("catching_thing").GetComponent<ct_movement>();
		round = Script.round;
	}

	private void OnCollisionEnter2D(Collision2D collision)
	{
		Script.BallHit();
		catched = true;
		Destroy(gameObject);
	}

	private void OnBecameInvisible()
	{
		// A ball from an earlier round stays silent, so it cannot end a newly started game.
		if (!catched && round == Script.round)
		{
			Script.BallMissed();
		}
		
		Destroy(gameObject);
	}
}
