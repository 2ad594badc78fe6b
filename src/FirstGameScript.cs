using UnityEngine;
using Assets;

/// <summary>
/// Level 0: mushrooms float in from the spawner until the level stops.
/// </summary>
public class FirstGameScript : AGameLevel {

	public moon_controllers mushroomController;

	public override void StartGame () {
		IsPlay = true;
		SetLevelObjectActive(true);
		mushroomController.StartCoroutine("clone_prefab");
	}

	public override void StopGame () {
		IsPlay = false;
		mushroomController.StopCoroutine("clone_prefab");
		DeleteAllObjectsToDelete();
		SetLevelObjectActive(false);
	}
}
