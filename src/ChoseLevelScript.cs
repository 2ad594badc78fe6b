using UnityEngine;

public class ChoseLevelScript : MonoBehaviour {

	/// <summary>
	/// Level number carried by this level pick holder.
	/// </summary>
	public int LevelNum;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
}
