using UnityEngine;
using Assets;

/// <summary>
/// A ball from ball_controllers: it belongs to its level until a tap pops it.
/// </summary>
public class ball_prefab_controller : MonoBehaviour {

	public AGameLevel LevelController;

	// LevelController must be assigned before Start, because it registers here.
	void Start () {
		LevelController.AddObjectToDelete(gameObject);
	}

	public void setSprite(Sprite sprite){
		GetComponent<SpriteRenderer>().sprite = sprite;
	}

	public void delete(bool flag) {
		GetComponent<BoxCollider2D>().enabled = false;
		LevelController.RemoveFromObjectsToDelete(gameObject);
		Destroy(gameObject);
	}
}
