/*
 * Cycles a sprite array on a timer and turns the object left or right on each physics step. The
 * small variant is scaled down and its parent is registered with the level controller for
 * deletion. That parent then drifts down until its y is 4.
 */
using UnityEngine;
using System.Collections;

public class PeppeControllerScript : MonoBehaviour {

	public bool Right = true;
	public bool IsSmall;
	public float SpriteChangeInterval = 1f;
	public Sprite[] sprites;
	public Vector3 LocalScale = new Vector3(0.5f, 0.5f, 0.5f);
	public AnimationClip SmallAnimationClip;
	int spriteNum;
	SpriteRenderer renderer;

	public Assets.AGameLevel LevelController;

	// Use this for initialization
	void Start () {
		renderer = gameObject.GetComponent<SpriteRenderer> ();

		if (IsSmall) {
			renderer.animation.clip = SmallAnimationClip;
			transform.localScale = LocalScale;
			// The parent is registered rather than this object, and DeleteAfterAnimation
			// unregisters and destroys that same parent.
			LevelController.AddObjectToDelete(gameObject.transform.parent.gameObject);
		}

		StartCoroutine("ChangeSprite");
	}

	public void DeleteAfterAnimation() {
		if (IsSmall) {
			LevelController.RemoveFromObjectsToDelete(gameObject.transform.parent.gameObject);	
		}
		Destroy (gameObject.transform.parent.gameObject);
	}

	IEnumerator ChangeSprite() {
		yield return new WaitForSeconds(SpriteChangeInterval);

		// Wraps from the last index back to 0, so with three sprites the order is 1, 2, 0, 1 and
		// so on.
		if (spriteNum == sprites.Length - 1) {
			spriteNum = 0;
		} else {
			spriteNum++;
		}

		renderer.sprite = sprites[spriteNum];
		StartCoroutine("ChangeSprite");
	}

	//for level control
	void FixedUpdate () {
		if (!Right) {
			transform.rotation = new Quaternion (0, 0, 0, transform.rotation.w);
		} else {
			transform.rotation = new Quaternion (0, 180, 0, transform.rotation.w);		
		}

		//if its the small one ->fly until u hit the plane
		if (IsSmall) {
			if (gameObject.transform.parent.position.y > 4f) {
				gameObject.transform.parent.position -= new Vector3(0, 4 * Time.deltaTime, 0);
			}
		}
	}
}
