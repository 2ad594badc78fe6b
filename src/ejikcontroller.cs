/*
 * Walks a sprite character toward goOnPos, keeps it there, and walks it back while it is above
 * getOutPos once tapped, cycling sprite frames as it goes. A coroutine waits sec seconds and walks
 * the character on if it is not on already. click toggles between the two walks using the left
 * flag, and FixedUpdate moves and animates from the goOn and getOut flags.
 */
using UnityEngine;
using System.Collections;

public class ejikcontroller : MonoBehaviour {
	public float goOnPos =  14.5f;
	public float getOutPos = 25.5f;
	public Sprite[] left_sprites;
	public Sprite[] right_sprites;
	public int frames = 6;
	public int frame_count;
	public int speed = 5;
	public int sec = 15;
	private bool getOut = false;
	private bool goOn = false;
	private bool left = false;
	private int left_sprite_num, right_sprite_num;
	
	
	
	// Use this for initialization
	void Start () {
		goOn = false;
		getOut = false;
		left = false;
		frame_count = frames;
		StartCoroutine("ejik_goOn");
	}
	public void setgetOut()
	{
		frames = 6;
		goOn = false;
		getOut = true;
		left = false;
	}
	public void setgoOn()
	{
		frames = 6;
		getOut = false;
		goOn = true;
		left = true;
	}
	public void click(){
		if (!left){
			setgoOn();
		} else{
			setgetOut();
		}
	}
	
	void setNewSprite() {
		if (getOut == true) {
			SpriteRenderer rend = this.GetComponent<SpriteRenderer>();
			rend.sprite = right_sprites[right_sprite_num];
		}
		else if (goOn == true) {
			SpriteRenderer rend = this.GetComponent<SpriteRenderer>();
			rend.sprite = left_sprites[left_sprite_num];
		} 
	}
	void animate() {
		if (frame_count > 0) {
			frame_count--;
		} else
		{
			frame_count = frames;
			// left true (walking on, arrived) steps left_sprites and left false steps right_sprites,
			// as setNewSprite shows right sprites only while getOut, left sprites only while goOn,
			// and nothing new when idle.
			if (left == true)
			{
				if (left_sprite_num == (left_sprites.Length-1)) {
					left_sprite_num = 0;
				} else {
					left_sprite_num++;
				}
			} else
			{
				if (right_sprite_num == (right_sprites.Length-1)) {
					right_sprite_num = 0;
				} else {
					right_sprite_num++;
				}
			}
			setNewSprite();
		}
	}

	void FixedUpdate () {
		animate();
		// Walking on moves toward higher x and stops once x reaches goOnPos. left stays true, so a
		// later click sends the character out and the timer does nothing.
		if (goOn) {
			if (this.transform.position.x < goOnPos)
			{
				this.transform.position += new Vector3(speed * Time.deltaTime, 0f, 0f);
			}
			else
			{
				frames = 10;
				left = true;
				goOn = false;
			}
		}
		else if (getOut)
		{
			// animate runs twice per step while leaving, so the sprite advances twice as often:
			// with frames 6, once per 3.5 steps instead of 7.
			animate();
			if (this.transform.position.x > getOutPos)
			{
				this.transform.position += new Vector3(-speed * Time.deltaTime, 0f, 0f);
			}
			else
			{
				frames = 10;
				getOut = false;
				// left is already false from setgetOut, so the restarted timer walks the character
				// back on after sec seconds.
				StartCoroutine("ejik_goOn");
			}
		}
	}
	
	IEnumerator ejik_goOn() {
		yield return new WaitForSeconds(sec);
		if (left == false)
		{
			click();
		}
	}
}
