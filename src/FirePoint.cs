using UnityEngine;

	// something to fire from

public class FirePoint : MonoBehaviour {


	public Rigidbody projectile;
	public int projForce;
	public float maxSpread;
	public int fireRate; // in frames

	private int cooldown;


	Quaternion retarget(){
		Vector3 spread = transform.forward;
		Quaternion base_ = Quaternion.LookRotation (spread);
		Quaternion target = Random.rotation;

		return Quaternion.RotateTowards (base_, target, Random.Range(0.0f,maxSpread));
	}

	void attemptFire(){
		if((--cooldown < 0)) fire(retarget());
	}

	void fire(Quaternion dir){
		Rigidbody clone;
		clone = Instantiate (projectile, transform.position, dir) as Rigidbody;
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
