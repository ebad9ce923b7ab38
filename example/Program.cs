// Does the host's part: builds a small scene from the scripts in src/ and plays it frame by frame.
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public static class Program
{
	/// <summary>
	/// Shared with the tests through using static Program; each Load call replaces them, but
	/// objects from earlier calls stay in the static GameObject.scene list.
	/// </summary>
	public static GameObject hand, crate, enemy;

	public static void Load()
	{
		hand = new GameObject();
		hand.AddComponent<grab>();
		crate = new GameObject { tag = "grabable" };
		crate.AddComponent<Rigidbody>();
		crate.AddComponent<SphereCollider>();
		enemy = new GameObject();
		// The player object made below stays at the origin, so the enemy starts 20 units away
		// along z.
		enemy.transform.position = new Vector3(0, 1, 20);
		enemy.AddComponent<Rigidbody>().useGravity = false;
		Enemy foe = enemy.AddComponent<Enemy>();
		foe.Player = new GameObject().AddComponent<FirstPersonController>();
		foe.MoveSpeed = 5;
		foe.MinDist = 3;
		foe.Health = 2;
		foe.damThresh = 10;
		foe.front = enemy.AddComponent<FirePoint>();
		foe.front.projectile = new GameObject().AddComponent<Rigidbody>();
		foe.front.projForce = 100;
		foe.front.maxSpread = 5;
		foe.front.fireRate = 20;
		// Only the enemy gets Start: SendMessage calls it on each of its components that has such
		// a method, public or not.
		enemy.SendMessage("Start");
	}

	public static void Frame(bool click = false)
	{
		// The flag stays set until the next Frame call, so messages sent after Frame(true) still
		// see a click.
		Input.mouseButtonDown = click;
		hand.SendMessage("Update");
		if (enemy.activeSelf)
			enemy.SendMessage("Update");
	}

	static void Main()
	{
		Load();
		for (int frame = 1; frame <= 200; frame++)
		{
			// Clicks on frames 50 and 150 only.
			Frame(frame % 100 == 50);
			hand.SendMessage("OnTriggerStay", crate.GetComponent<SphereCollider>());
			// Frames 80 and 160 send a hit whose relative velocity has magnitude 15.
			if (frame % 80 == 0)
				enemy.SendMessage("OnCollisionEnter", new Collision(new Vector3(0, 0, 15)));
			if (frame % 25 == 0)
				System.Console.WriteLine($"{frame}: enemy at {enemy.transform.position}, active {enemy.activeSelf}, {GameObject.scene.Count} objects, crate held {crate.transform.parent == hand.transform}");
		}
	}
}
