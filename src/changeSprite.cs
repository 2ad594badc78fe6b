/*
 * On the next Update after another script sets toDay or toNight, swaps prefab's sprite to
 * daySprite or nightSprite and clears that flag; if both flags are set in one frame, the night
 * sprite stays.
 */
using UnityEngine;

public class changeSprite : MonoBehaviour {
	public GameObject prefab;
	public Sprite daySprite, nightSprite;
	public bool toDay = false;
	public bool toNight = false;
	// Use this for initialization
	void Start () {

	}

	void changetoDay() {
		prefab.GetComponent<SpriteRenderer> ().sprite = daySprite;
		toDay = false;
	}

	void changetoNight() {
		prefab.GetComponent<SpriteRenderer> ().sprite = nightSprite;
		toNight = false;
	}

	// Update is called once per frame
	void Update () {
		if (toDay) {
			changetoDay ();
		}

		if (toNight) {
			changetoNight ();
		}
	}
}
