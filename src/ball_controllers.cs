/*
 * Spawns a batch of ball objects at its own position, sec seconds after another script sets
 * clone_ready. Update consumes the flag once and starts clone_prefab. Each copy of prefab gets a
 * random sprite and the level controller that matches the game number from the main camera's
 * TouchAction. The copies are spread to the right along x.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets;

public class ball_controllers : MonoBehaviour {
		public Sprite[] sprites;
		public GameObject prefab;
		public float min_z;
		public float horizontal_interval;
		private float max_z;
		public float min_y;
		public float vertical_interval;
		private float max_y;
		private Vector3 start_pos;
		public float speed;
		public float sec = 5;
		public int min_gen;
		public int max_gen;
		public Vector3[] smechenie;
		public bool clone_ready = false;
		float pos_z = 6.5f;
		public GameObject GlobalChiken;
		public AGameLevel LevelController;
		public AGameLevel LevelControllerFor2Game;
		public TouchAction touchAction;

		// Use this for initialization
		void Start () {
			start_pos = this.transform.position;
			// For a spawner at y = 1 the net result is min_z 1, max_z 3, min_y 1, max_y 2; the two
			// recomputations below leave each maximum unchanged.
			min_z = start_pos.y;
			min_y = start_pos.y;
			max_z = start_pos.y + 2;
			max_y = start_pos.y * 2;
			max_z = min_z + max_z - min_z;
			max_y = min_y + max_y - min_y;
			touchAction = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<TouchAction> ();
			LevelControllerFor2Game = GameObject.FindGameObjectWithTag("SecondLevel").GetComponent<AGameLevel>();
		}
		
		IEnumerator clone_prefab() {
			yield return new WaitForSeconds(sec);
			min_gen = 3;
			max_gen = 3;
			// Both bounds are forced to 3, and Unity's integer Random.Range returns min when min
			// equals max, so regen is always 3.
			int regen = Random.Range(min_gen, max_gen);
		List <Vector3> smechenie_copy = new List<Vector3>();
		for (int i = 0; i < smechenie.Length; i++)
		{
			smechenie_copy.Add(smechenie[i]);
		}
		Debug.Log (smechenie_copy.Count);
			for (int i = 0; i < regen; i++) {
				start_pos = this.transform.position;
				start_pos.z = pos_z;
				GameObject clone = Instantiate (prefab, this.transform.position, Quaternion.identity) as GameObject;
				ball_prefab_controller controller = clone.GetComponent<ball_prefab_controller>();
				if (touchAction.GameNum == 1)
				{
					controller.LevelController = LevelControllerFor2Game;
				}
				else
				{
					controller.LevelController = LevelController;
				}
				int num_sprite = Random.Range(0, sprites.Length);
				controller.setSprite(sprites[num_sprite]);
				// The integer upper bound is exclusive, so the last remaining offset is never
				// picked; each pass removes one entry, using up three.
				int current_smechenie = Random.Range(0, smechenie_copy.Count - 1);
				Debug.Log(current_smechenie);
				smechenie_copy.RemoveAt(current_smechenie);
				// Random.Range(i, i + 2) yields i or i + 1, so the three balls land 0–1, 1–2 and
				// 2–3 units right of the spawner, at z 6.
				clone.transform.position = new Vector3(clone.transform.position.x + Random.Range(i, i+2), clone.transform.position.y, 6);
				Debug.Log("Generate Ball : " + clone.transform.position.ToString());
			}
		}

		public void clone() {
			StartCoroutine("clone_prefab");
		}
		void Update() {
			if (clone_ready) {
				clone_ready = false;
				clone();
			}
		}
}
