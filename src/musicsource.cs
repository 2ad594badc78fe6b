/*
 * Plays the game's sounds. Short effects go through AudioSource.PlayClipAtPoint at this object's
 * position, each on a temporary source, so they can overlap. Menu and game background music
 * replace the clip on the AudioSource reached through gameObject.audio and loop it.
 */
using UnityEngine;

public class musicsource : MonoBehaviour {
	public AudioClip missclick, mushroomclick, foxclick, ejikclick, menuMusic, ballBoop, errorEatMusic, EndGameMusic, JumpsMusic, ChickensMusic, OkEatMusic;
	public AudioClip[] back_music;
	AudioSource source;
	
	// Use this for initialization
	void Start () {
	}
	public void onmissclick(){
		AudioSource.PlayClipAtPoint(missclick, transform.position);
	}
	public void onmenuclick(){
		gameObject.audio.Stop ();
		gameObject.audio.clip = menuMusic;
		gameObject.audio.loop = true;
		gameObject.audio.Play();

	}
	public void ongameStart()
	{
		gameObject.audio.Stop();
			// Random.Range with integers excludes the upper bound, so any of the back_music clips
			// can be chosen; the array needs at least one clip.
			gameObject.audio.clip = back_music[Random.Range (0, back_music.Length)];
		gameObject.audio.loop = true;
		gameObject.audio.Play();
	}

	public void OkEat()
	{
		AudioSource.PlayClipAtPoint (OkEatMusic, transform.position);
	}

	public void ErrorEat()
	{
		AudioSource.PlayClipAtPoint (errorEatMusic, transform.position);
	}

	public void ChikensPlay()
	{
		AudioSource.PlayClipAtPoint (ChickensMusic, transform.position);
	}

	public void Jump()
	{
		AudioSource.PlayClipAtPoint (JumpsMusic, transform.position);
	}

	public void EndGame()
	{
		AudioSource.PlayClipAtPoint (EndGameMusic, transform.position);
	}
	
	public void onfoxclick(){
		AudioSource.PlayClipAtPoint(foxclick, transform.position);
	}
	public void onballclick(){
		AudioSource.PlayClipAtPoint(ballBoop, transform.position);
	}
	public void onmushroomclick(){
		AudioSource.PlayClipAtPoint(mushroomclick, transform.position);
	}
	public void onejikclick(){
		AudioSource.PlayClipAtPoint(ejikclick, transform.position);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
