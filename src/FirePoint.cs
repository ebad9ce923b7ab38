/*
 * Fires a copy of the projectile each time the frame cooldown runs out, aimed up to maxSpread
 * degrees off its forward direction, and pushes it with projForce.
 */
using UnityEngine;

	// something to fire from

public class FirePoint : MonoBehaviour {


	public Rigidbody projectile;
	public int projForce;
	public float maxSpread;
	public int fireRate; // in frames

	private int cooldown;


	Quaternion retarget(){
		Quaternion forward = Quaternion.LookRotation (transform.forward);
		Quaternion target = Random.rotation;

		// Turns forward toward a random rotation by a random angle from 0 to maxSpread degrees.
		return Quaternion.RotateTowards (forward, target, Random.Range(0.0f,maxSpread));
	}

	void attemptFire(){
		// Cooldown starts at 0, so the first frame fires; with fireRate 5, it then fires every
		// sixth frame.
		if(--cooldown < 0) fire(retarget());
	}

	void fire(Quaternion dir){
		Rigidbody clone = Instantiate (projectile, transform.position, dir);
		clone.AddForce (clone.transform.forward * projForce);
		cooldown = fireRate;
	}

	public void die(){
		this.gameObject.SetActive (false);
	}

	void Update () {
		attemptFire ();
	}
}
