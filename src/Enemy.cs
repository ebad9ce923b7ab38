/*
 * An enemy that, while its Rigidbody has gravity off, turns toward the player every frame, walks
 * forward unless within MinDist, and is kept from sinking below its starting height. Each damaging
 * hit takes one point of Health.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class Enemy : Damageable {

	public FirePoint front;
	public FirstPersonController Player;
	public int Health;
	public float MoveSpeed;
	public int MinDist; // so they dont walk right into you, leave at 0 for now
	public int MaxDist; // is max shooting dist
	private Rigidbody self;
	private float minY;

	public override void takeDamage(){
		// Pre-decrement, so with Health 3 the third hit reaches 0 and deactivates the FirePoint.
		if (--Health <= 0) front.die();
	}

	void Start () {
		self = GetComponent<Rigidbody>();
		// The spawn height becomes the floor that fixAxis enforces.
		minY = transform.position.y;
	}

	void advanceOnPlayer(){
		transform.LookAt (Player.transform);
		if(Vector3.Distance(transform.position, Player.transform.position) >= MinDist)
			transform.position += transform.forward * MoveSpeed * Time.deltaTime;
		if(Vector3.Distance(transform.position, Player.transform.position) <= MaxDist){
		}
	}

	void fixAxis(){
		Vector3 pos = transform.position;
		if (pos.y < minY) {
			transform.position = new Vector3 (pos.x, minY, pos.z);
		}
	}

	void Update () {
		if (!self.useGravity) {	
			advanceOnPlayer ();
			// Runs after the move, so any downward drift in this frame is undone.
			fixAxis ();
		}
	}
}
