using UnityEngine;

/// <summary>
/// An obstacle of level 3: moves left and kills the character that it meets.
/// </summary>
public class PrefabObjectScript : MonoBehaviour {

	public float speed = 4;

	void FixedUpdate () {
		transform.position -= new Vector3(speed * Time.deltaTime, 0f, 0f);
	}

	void OnTriggerEnter2D (Collider2D other) {
		GameFourAnimatePrefabScript character = other.GetComponent<GameFourAnimatePrefabScript>();
		if (character != null) {
			character.OnEnter(this);
		}
	}
}
