/*
 * Toggles the menu: setOn activates this object and hides the capitoshka sprite and shariki, while
 * setOff reverses both, so they show only while the menu is off.
 */
using UnityEngine;

public class MenuController : MonoBehaviour
{
	public GameObject backImg;
	public GameObject shariki;
	public GameObject capitoshka;

	// Use this for initialization
	void Start ()
	{
	}

	public void setOn()
	{
		this.gameObject.SetActive(true);
		capitoshka.GetComponent<SpriteRenderer>().enabled=false;
		shariki.SetActive(false);
	}
	public void setOff()
	{
		capitoshka.GetComponent<SpriteRenderer>().enabled=true;
		shariki.SetActive(true);
		this.gameObject.SetActive(false);
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
