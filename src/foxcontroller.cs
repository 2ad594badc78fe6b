/*
 * Walks a sprite character toward lower x after a sec-second timer and sends it out toward higher
 * x whenever it is tapped. Flags set by setgoOn, setgetOut and the arrival checks steer
 * FixedUpdate to movegoOn or moveGetOut, while animate steps the left or right sprite array
 * according to the left flag. With passiveMode on, reaching goOnPos turns into pacing between
 * getLeftPos and getRightPos; with it off, the character stops at goOnPos. Leaving ends past
 * getOutPos, where the flags reset and the timer starts again.
 */
using UnityEngine;
using System.Collections;

public class foxcontroller : MonoBehaviour {
	public float goOnPos =  14.5f;
	public float getOutPos = 25.5f;
	public float getLeftPos = 8f;
	public float getRightPos = 19f;
	public Sprite[] left_sprites;
	public Sprite[] right_sprites;
	public int frames = 10;
	public int frame_count;
	public int speed = 5;
	public int sec = 15;
	public bool passiveGo = false;
	public bool getOut = false;
	public bool goOn = false;
	public bool left = false;
	public bool passiveMode = false;
	private int left_sprite_num, right_sprite_num;
	
	
	
	// Use this for initialization
	void Start () {
		passiveGo = false;
		goOn = false;
		getOut = false;
		left = false;
		frame_count = frames;
		StartCoroutine("fox_goOn");
	}
	public void setgetOut()
	{
		passiveGo = false;
		frames = 6;
		goOn = false;
		getOut = true;
		left = false;
	}
	public void setgoOn()
	{
		if (!getOut) 
		{
			frames = 6;
			goOn = true;
			left = true;
			// Clearing passiveGo makes movegoOn use its walk-on branch even if the character was
			// pacing.
			passiveGo = false;
		}
	}
	public void click(){
		// Every tap sends the character out, whether it is walking on, standing, pacing or already
		// leaving.
		setgetOut ();
	}
	
	void setNewSprite() {
		if (!left)
		{
			SpriteRenderer rend = this.GetComponent<SpriteRenderer>();
			rend.sprite = right_sprites[right_sprite_num];
		}
		else {
			SpriteRenderer rend = this.GetComponent<SpriteRenderer>();
			rend.sprite = left_sprites[left_sprite_num];
		}
	}

	void animateLeft() {
		if (left_sprite_num == (left_sprites.Length-1)) {
			left_sprite_num = 0;
		} else {
			left_sprite_num++;
		}
	}
	
	void animateRight() {
		if (right_sprite_num == (right_sprites.Length-1)) {
			right_sprite_num = 0;
		} else {
			right_sprite_num++;
		}
	}
	void animate() {
		if (frame_count > 0) {
			frame_count--;
		} else
		{
			frame_count = frames;
			if (left)
			{
				animateLeft();
			} else
			{
				animateRight();
			}
			setNewSprite();
		}
	}

	void FixedUpdate () {
		animate();
		if (goOn || ((passiveGo && left)))
		{
			movegoOn();
		}
		else if (getOut || ((passiveGo && !(left))))
		{
			moveGetOut();
		}
	}
	
	IEnumerator fox_goOn() {
		yield return new WaitForSeconds(sec);
		// If the character is still leaving when the timer ends, setgoOn does nothing; this file
		// restarts the timer when an exit finishes.
		setgoOn ();
	}

	void foxGoLeft() {
		// passiveGo is switched on here only when passiveMode is set and no walk is under way.
		if (!passiveGo && !goOn && !getOut && passiveMode) {
			passiveGo = true;
		}
		left = true;
	}
	
	void foxGoRight() {
		if (!passiveGo && !goOn && !getOut && passiveMode) {
			passiveGo = true;
		}
		left = false;
	}
	
	void movegoOn() {
		if (!passiveGo) {
			if (this.transform.position.x > goOnPos) {
				this.transform.position += new Vector3(-speed * Time.deltaTime, 0f, 0f);
			} else {
				frames = 10;
				// Without passiveMode, goOn, getOut and passiveGo are all false now, so
				// FixedUpdate stops moving the character and it stands at goOnPos showing right
				// sprites.
				left = false;
				goOn = false;
				if (passiveMode)
				{
					passiveGo = true;
					foxGoLeft();
				}
			}
		} 
		else if (this.transform.position.x > getLeftPos)
		{
			this.transform.position += new Vector3(-speed * Time.deltaTime, 0f, 0f);
		} else
		{
			foxGoRight();
		}
	}
	void moveGetOut() {
		if (!passiveGo) {
			if (this.transform.position.x < getOutPos) {
				this.transform.position += new Vector3(speed * Time.deltaTime, 0f, 0f);
			} else {
				frames = 10;
				left = false;
				getOut = false;
				passiveGo = false;
				StartCoroutine("fox_goOn");
			}
		} else if (this.transform.position.x < getRightPos) {
			this.transform.position += new Vector3(speed * Time.deltaTime, 0f, 0f);
		} else {
			foxGoLeft();
		}
	}
	
}
