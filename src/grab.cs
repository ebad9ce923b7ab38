/*
 * Left-click toggles between grabbing and releasing. Grab opens a 10-frame window in which objects
 * tagged "grabable" inside the trigger are parented here, moved to layer 8 and stop colliding with
 * the holder. While holding, child bodies are pulled toward this point, and Release pushes them
 * forward and detaches them.
 */
using UnityEngine;

public class grab : MonoBehaviour
{

	private int pullFrames = 0;
	private bool hold = false;
	public KeyCode grabKey = KeyCode.G;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (hold) {
			Rigidbody[] bodies = GetComponentsInChildren<Rigidbody>();
			foreach(Rigidbody b in bodies){
				// The pull grows with the offset, so a body 2 units away gets a force of 200.
				b.AddForce((transform.position - b.transform.position)*100);
			}
		}
		// Counts down every frame and can go negative, so only the first 10 frames after Grab can
		// pick up objects.
		pullFrames--;

		if (Input.GetMouseButtonDown (0)) {
			if (hold)
				Release ();		
			else
				Grab ();
		}
	}

	void OnTriggerStay (Collider other)
	{
		if (!other.tag.Equals ("grabable"))
			return;
		else if (pullFrames > 0) {
			other.GetComponent<Transform>().parent = transform;
			other.gameObject.layer = 8;
			Physics.IgnoreCollision(GetComponentInParent<Transform>().GetComponentInParent<CharacterController>(),other);
			Physics.IgnoreCollision(GetComponentInParent<Transform>().GetComponentInParent<SphereCollider>(),other);
		}
	}

	public void Release ()
	{
		hold = false;
		pullFrames = 0;

		Rigidbody[] bodies = GetComponentsInChildren<Rigidbody>();
		foreach(Rigidbody b in bodies){
			// This also pushes this object's own Rigidbody, if it has one.
			b.AddForce(transform.forward*10000);

			//Detaching children
			if (b != GetComponent<Rigidbody>())
				b.GetComponent<Transform>().parent = null;
		}
	}

	public void Grab ()
	{
		hold = true;
		pullFrames = 10;
	}
}
