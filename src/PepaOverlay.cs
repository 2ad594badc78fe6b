/*
 * Holds a reference to a PeppeControllerScript, and its frame methods do nothing.
 */
using UnityEngine;

public class PepaOverlay : MonoBehaviour {

	public PeppeControllerScript Peppa;

	void Start () {
	}

	void Update () {
		
	}
}
