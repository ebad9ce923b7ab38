using UnityEngine;

public class KillTimer : MonoBehaviour {
	
	void Start () {
		Destroy(this, 10000);
	}
	
	void Update () {
		
	}
}
