using UnityEngine;

public class KillTimer : MonoBehaviour {
	
	void Start () {
		Destroy(gameObject, 10000);
	}
	
	void Update () {
		
	}
}
