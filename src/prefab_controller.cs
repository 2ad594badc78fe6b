/*
 * Drives one spawned object. It drifts right at a random speed until it passes left_x; after a
 * short random wait it swaps to the AfterDestroy sprite and spawns a copy of GlobalChiken that
 * gets the same level controller. It removes itself 1.8 s later. It registers with LevelController
 * in Start and unregisters just before being destroyed, so LevelController must be assigned before
 * Start runs, as the spawners do right after Instantiate.
 */
using UnityEngine;
using System.Collections;
using Assets;

public class prefab_controller : MonoBehaviour {
		public GameObject[] explotion_prefabs;
		private GameObject prefab_exp;
		private Vector3 pos;
		private bool scale;
		public float left_x = 18f;
		public float speed = 2;
		public float size_min = 1f;
		public float size_max = 2f;
		private bool isDestroy;
		public GameObject GlobalChiken;
		public Sprite AfterDestroy;
		public AGameLevel LevelController;

		// Use this for initialization
		void Start () {
			speed = Random.Range(1.5f, 3f);
			// Only pos.x is set later, so each step moves purely along x: at speed 2 and a 0.02 s
			// step, 0.04 units.
			pos.y = 0f;
			pos.z = 0f;
			transform.parent = GameObject.Find("ballscreature").transform;
			LevelController.AddObjectToDelete(gameObject);
		}

		public void setSprite(Sprite sprite){
			float size;
			SpriteRenderer rend = this.GetComponent<SpriteRenderer>();
			rend.sprite = sprite;
			size = Random.Range(size_min, size_max);
			this.transform.localScale = new Vector3(size, size, 0f);
		}
		
		void FixedUpdate () {
			if (scale){
			}
			if (this.transform.position.x <= left_x) {
				if (!isDestroy) {
					pos.x = speed * Time.deltaTime;
					this.transform.position += pos;
				}
			} else
				if (!isDestroy)
				{	
					StartCoroutine("DestroyOnTheGround");
					// isDestroy stops the movement and keeps the coroutine from starting a second
					// time.
					isDestroy = true;
				}
		}
		//Explosion's Control 
		IEnumerator delete_after_explotion() {
			yield return new WaitForSeconds(0f);
			Object.DestroyObject(this.gameObject);
		}
		
		public IEnumerator DestroyOnTheGround() {
			yield return new WaitForSeconds(Random.Range(0.5f, 1f));
			delete(false);
		}
		
		public void delete(bool flag) {
			// With the collider off, the object takes no further 2D collider hits while it shows
			// AfterDestroy for 1.8 s.
			this.GetComponent<BoxCollider2D>().enabled = false;
			GetComponent<SpriteRenderer>().sprite = AfterDestroy;
		GameObject chick = Instantiate (GlobalChiken, this.transform.position, Quaternion.identity) as GameObject;
		chick.GetComponent<PepaOverlay> ().Peppa.LevelController = LevelController;
		chick.SetActive(true);
		Debug.Log ("Created");
			isDestroy = true;
			StartCoroutine("DeleteAfterDestroy");
		}
		IEnumerator DeleteAfterDestroy() {
			yield return new WaitForSeconds(1.8f);
			LevelController.RemoveFromObjectsToDelete(gameObject);
			Destroy(this.gameObject);
		}
}
