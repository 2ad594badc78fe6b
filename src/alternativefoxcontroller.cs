/*
 * Moves a sprite character on and off along the x axis and animates it from two sprite arrays. A
 * timed coroutine or a tap sets the goOn, getOut, left and passiveGo flags. FixedUpdate reads
 * these flags on each physics step to choose movegoOn or moveGetOut and to run the frame countdown
 * in animate. Walking on ends at goOnPos, and the character then paces between getLeftPos and
 * getRightPos. A tap sends it out past getOutPos, where the flags reset and the timer starts
 * again.
 */
using UnityEngine;
using System.Collections;

public class alternativefoxcontroller : MonoBehaviour {
	public float goOnPos =  14.5f;
	public float getOutPos = 25.5f;
	public float getLeftPos = 8f;
	public float getRightPos = 19f;
	public Sprite[] left_sprites;
	public Sprite[] right_sprites;
	public int frames = 6;
	public int frame_count;
	public int speed = 5;
	public int sec = 15;
	public bool passiveGo = false;
	public bool getOut = false;
	public bool goOn = false;
	public bool left = false;
	private int left_sprite_num, right_sprite_num;


	
	// Use this for initialization
	void Start () {
		passiveGo = false;
		goOn = false;
		getOut = false;
		left = false;
		// The countdown starts full, so the first sprite change comes after frames + 1 steps: with
		// 6, on the seventh FixedUpdate.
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
		// A call that arrives while the character is still leaving is ignored, so the exit
		// finishes and restarts the timer first.
		if (!getOut) 
		{
			frames = 6;
			goOn = true;
			left = true;
		}
	}
	public void click(){
		// A tap before it walks on brings it on; a tap while it walks on or paces sends it out.
		if (!left && !passiveGo){
			setgoOn();
		} else if (left || passiveGo){
			setgetOut();
		}
	}

	void setNewSprite() {
		// Right-facing sprites show while leaving or pacing right. When getOut is false the next
		// condition always holds, so every other state shows left_sprites.
		if ((getOut == true) || ((left == false) && passiveGo))
		{
			SpriteRenderer rend = this.GetComponent<SpriteRenderer>();
			rend.sprite = right_sprites[right_sprite_num];
		}
		else if ((goOn == true) || ((goOn == false) && (getOut == false) || ((left == true) && passiveGo))) {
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
			} else if ((passiveGo && !(left)) || getOut)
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
		// Waits sec seconds (15 by default), then walks on only if it is not on already.
		yield return new WaitForSeconds(sec);
		if (!left && !passiveGo)
		{
			click();
			passiveGo = false;
		}
	}

	void foxGoLeft() {
		if (!passiveGo && !goOn && !getOut) {
			passiveGo = true;
		}
		left = true;
	}

	void foxGoRight() {
		if (!passiveGo && !goOn && !getOut) {
			passiveGo = true;
		}
		left = false;
	}

	void movegoOn() {
		if (!passiveGo) {
			if (this.transform.position.x > goOnPos) {
				// In FixedUpdate, Time.deltaTime is the fixed step, so speed is in units per
				// second: 5 at a 0.02 s step moves 0.1 units.
				this.transform.position += new Vector3(-speed * Time.deltaTime, 0f, 0f);
			} else {
				// Arrival switches to pacing. frames 10 slows the animation to one sprite per 11
				// steps, and passiveGo makes later steps turn at getLeftPos and getRightPos
				// instead of stopping.
				frames = 10;
				left = true;
				goOn = false;
				passiveGo = true;
				foxGoLeft();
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
				// All flags are cleared here, so the restarted timer's check passes and the
				// character walks on again after sec seconds.
				StartCoroutine("fox_goOn");
			}
		} else if (this.transform.position.x < getRightPos) {
			this.transform.position += new Vector3(speed * Time.deltaTime, 0f, 0f);
		} else {
			foxGoLeft();
		}
		}

}
