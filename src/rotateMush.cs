/*
 * Rocks the object about its z axis. It turns at 20 × speed degrees per second (10 with the
 * default 0.5) and reverses once the rotation quaternion's z component passes ±angle, which for
 * 0.1 is about 11.5° either side.
 */
using UnityEngine;

public class rotateMush : MonoBehaviour {
	private int count;
	public int max_count = 20;
	public float speed = 0.5f;
	public float angle = 0.1f;
	private bool left;

	// Use this for initialization
	void Start () {
		count = max_count;
		left = false;
	}

	void rotate() {
		if (left) {
			if (this.transform.rotation.z < angle) {
			print (this.transform.rotation.z);
				this.transform.Rotate (new Vector3(0f, 0f, 20f) * Time.deltaTime * speed);
			} else {
				left = false;
			}
			}
		 else {
			if (this.transform.rotation.z > -angle) {
				this.transform.Rotate (new Vector3(0f, 0f, -20f) * Time.deltaTime * speed);
			} else {
				left = true;
			}
		}
	}

	// Update is called once per frame
	void Update () {
		rotate ();
	}
}
