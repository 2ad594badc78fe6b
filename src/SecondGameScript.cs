using UnityEngine;
using Assets;

/// <summary>
/// Level 1: the balls level; its balls come from tapping the big character.
/// </summary>
public class SecondGameScript : AGameLevel {

	public override void StartGame () {
		IsPlay = true;
		SetLevelObjectActive(true);
	}

	public override void StopGame () {
		IsPlay = false;
		DeleteAllObjectsToDelete();
		SetLevelObjectActive(false);
	}
}
