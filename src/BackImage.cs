using UnityEngine;

/// <summary>
/// Back screen paired with the menu: showing one hides the other.
/// </summary>
public class BackImage : MonoBehaviour {

	public GameObject Menu;
	// Use this for initialization
	void Start () {
	 	// Starts hidden, so the menu is what appears first.
	 	setOff();
	}
	
	public void setOff(){
		gameObject.SetActive(false);
		Menu.GetComponent<MenuController>().setOn();
	}

	public void setOn(){
		gameObject.SetActive(true);
		Menu.GetComponent<MenuController>().setOff();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
