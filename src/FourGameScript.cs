using UnityEngine;
using Assets;

/// <summary>
/// Level 3: every tap makes the character jump over the obstacles that the generator sends.
/// </summary>
public class FourGameScript : AGameLevel {

	public Four4PrefabController PrefabController;
	public GeneratorObjectScript GeneratorObj;
	bool firstRound = true;
	Vector3 startPosition;
	Quaternion startRotation;

	public void Jump () {
		PrefabController.Animate();
	}

	public override void StartGame () {
		IsPlay = true;
		SetLevelObjectActive(true);
		PrefabController.StartGame();
		// A dead character fell and turned: each round brings it back where the first round found it.
		Transform character = PrefabController.prefab.transform;
		if (firstRound) {
			firstRound = false;
			startPosition = character.position;
			startRotation = character.rotation;
		}
		character.position = startPosition;
		character.rotation = startRotation;
		character.GetComponent<GameFourAnimatePrefabScript>().StartAnimate(true);
		GeneratorObj.StartGenerate();
	}

	public override void StopGame () {
		IsPlay = false;
		GeneratorObj.StopAllCoroutines();
		PrefabController.Stop();
		DeleteAllObjectsToDelete();
		SetLevelObjectActive(false);
	}
}
