/*
 * Runs Program's scene through xUnit facts, calling Load before each test because xUnit builds a
 * new instance per test; GameObject.scene is static and never cleared, so counts are checked
 * against a start value.
 */
using UnityEngine;
using Xunit;
using static Program;

public class GameTests
{
	public GameTests() => Load();

	/// <summary>
	/// The relative velocity's magnitude equals speed.
	/// </summary>
	static void Hit(float speed) => enemy.SendMessage("OnCollisionEnter", new Collision(new Vector3(speed, 0, 0)));

	static void Touch() => hand.SendMessage("OnTriggerStay", crate.GetComponent<SphereCollider>());

	[Fact]
	public void EnemyWalksUpToPlayerAndStopsAtMinDist()
	{
		for (int i = 0; i < 400; i++)
			Frame();
		Assert.Equal(1, enemy.transform.position.y);
		Assert.InRange(enemy.transform.position.Length(), 2.9f, 3);
	}

	[Fact]
	public void EnemyShootsAtPlayerEveryFireRatePlusOneFrames()
	{
		int objects = GameObject.scene.Count;
		for (int i = 0; i < 42; i++)
			Frame();
		Assert.Equal(objects + 2, GameObject.scene.Count);
		// The newest scene entry is the last object created; Instantiate gives it the Rigidbody
		// read here.
		Assert.InRange(GameObject.scene[^1].GetComponent<Rigidbody>().velocity.z, -100, -98.9f);
	}

	[Fact]
	public void ClickGrabsTouchingCrateAndNextClickThrowsIt()
	{
		Touch();
		Assert.Null(crate.transform.parent);
		// The click flag is still set afterwards, so the next Touch happens during a click.
		Frame(true);
		Touch();
		Assert.Same(hand.transform, crate.transform.parent);
		Assert.Equal(8, crate.layer);
		Frame(true);
		Assert.Null(crate.transform.parent);
		Assert.Equal(hand.transform.forward * 10000, crate.GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void HardHitsWearEnemyDownUntilItDies()
	{
		Hit(11);
		Hit(9);
		Assert.True(enemy.activeSelf);
		Hit(11);
		Assert.False(enemy.activeSelf);
	}

	[Fact]
	public void KillTimerDestroysItsGameObject()
	{
		GameObject doomed = new GameObject();
		doomed.AddComponent<KillTimer>();
		doomed.SendMessage("Start");
		// In the shown code only Object.Destroy writes lifetime, which otherwise stays infinite.
		Assert.Equal(10, doomed.lifetime);
	}
}
