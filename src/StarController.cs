/*
 * Switches its SpriteRenderer between a false sprite and a true sprite on request. It records a
 * mouse press in down, which both setters clear.
 */
using UnityEngine;

public class StarController : MonoBehaviour {

	public Sprite false_sprite;
	public Sprite false_sprite_down;
	public Sprite true_sprite;
	private bool down;
	public int num;
    
	// Use this for initialization
	void Start () {
	
	}
	
	public void setFalse()
	{
		down = false;
		GetComponent<SpriteRenderer>().sprite = false_sprite;
	}
	
	public void setTrue()
	{
		down = false;
		GetComponent<SpriteRenderer>().sprite = true_sprite;
	}
	
	void OnMouseDown() 
	{
        down = true;
    }
    
    void onMouseUp()
    {
        
    }
    
    public void Action()
    {
    }
	
	// Update is called once per frame
	void Update () {

	}

}
