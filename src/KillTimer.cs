/*
 * Destroys its own GameObject ten seconds after Start runs.
 */
using UnityEngine;

public class KillTimer : MonoBehaviour {
	
	void Start () {
		Destroy(gameObject, 10);
	}
	
	void Update () {
		
	}
}
