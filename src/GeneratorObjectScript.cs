using UnityEngine;
using System.Collections;
using Assets;

/// <summary>
/// Once started, sends an obstacle from its own position every sec seconds until StopAllCoroutines.
/// </summary>
public class GeneratorObjectScript : MonoBehaviour {

	public GameObject prefab;
	public float sec = 3;
	public AGameLevel LevelController;

	public void StartGenerate () {
		StopAllCoroutines();
		StartCoroutine("generate");
	}

	IEnumerator generate () {
		yield return new WaitForSeconds(sec);
		GameObject clone = Instantiate (prefab, transform.position, Quaternion.identity) as GameObject;
		LevelController.AddObjectToDelete(clone);
		StartCoroutine("generate");
	}
}
