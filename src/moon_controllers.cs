/*
 * Every sec seconds, spawns a few prefab copies at random heights, each with a random sprite and
 * the shared level controller. Once clone_prefab has started, it starts itself again at its end,
 * so spawning repeats.
 */
using UnityEngine;
using System.Collections;
using Assets;

public class moon_controllers : MonoBehaviour {
		public Sprite[] sprites;
		public GameObject prefab;
		public float min_x;
		public float horizontal_interval;
		private float max_x;
		public float min_y;
		public float vertical_interval;
		private float max_y;
		private Vector3 start_pos;
		public float speed;
		public float sec = 5;
		float pos_z = 5f;
		public int max_gen = 3;
		public AGameLevel LevelController;
		
		// Use this for initialization
		void Start () {
			start_pos = this.transform.position;
			min_x = start_pos.x;
			min_y = start_pos.y;
			// For a spawner at y = 3, heights fall between 3 and 6; the recomputations below leave
			// max_x and max_y unchanged.
			max_x = start_pos.x * 2;
			max_y = start_pos.y * 2;
			max_x = min_x + max_x - min_x;
			max_y = min_y + max_y - min_y;
		}
		
		IEnumerator clone_prefab() {
			yield return new WaitForSeconds(sec);
			// The integer upper bound is exclusive: with max_gen 3, each wave spawns 1 or 2
			// objects.
			int regen = Random.Range(1, max_gen);
			for (int i = 0; i < regen; i++) {
				start_pos.y = Random.Range(min_y, max_y);
				start_pos.z = pos_z;
			GameObject clone = Instantiate (prefab, start_pos, Quaternion.identity) as GameObject;
			prefab_controller controller = clone.GetComponent<prefab_controller> ();
			controller.LevelController = LevelController;
				int num_sprite = Random.Range(0, sprites.Length);
				controller.setSprite(sprites[num_sprite]);
				clone.SetActive(true);
			}		
			StartCoroutine("clone_prefab");
		}
}
