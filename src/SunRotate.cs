using UnityEngine;

public class SunRotate : MonoBehaviour {

	public int speed = 5;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Turns speed degrees per second about z; at 5, one turn takes 72 seconds.
		transform.Rotate (new Vector3 (0f, 0f, speed * Time.deltaTime));
	}
}
