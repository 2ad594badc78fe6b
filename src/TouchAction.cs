/*
 * Turns screen taps and clicks into game actions. Each release casts a 2D ray under the pointer
 * and dispatches on the tag of the collider it hits. Starting and stopping levels runs through one
 * toggle, startGame, which tracks the active level in GameNum, where -1 means none is running.
 * Starting a level launches a timer coroutine that calls the toggle again after the level's
 * interval, and stopping cancels that timer. The audio button mutes by setting the volume to zero,
 * and most tap sounds play only while the volume is above zero.
 */
using UnityEngine;
using System.Collections;
using Assets;

public class TouchAction : MonoBehaviour {                                      //Action with touch on screen game script
	private RaycastHit2D aHit;
	public CameraController backgroundBottom,                                     //game main objects
	backgroundForestFirst,
	backgroundForestSecond;
	public moon_controllers mushroomController;
	public foxcontroller FoxController;
	public ejikcontroller EjikController;
	public GameObject Buttons;
	public AnimationClip goOn;
	public AnimationClip getOut;
	public GameObject MenuController;
	public GameObject BackImage;
	/// <summary>
	/// Set to false when a level starts and to true when one stops.
	/// </summary>
	private bool gameStart = false;
	public GameObject GUI;
	public Sprite audioTrue;
	public Sprite audioFalse;
	public GameObject audioButton;
	public Sprite gameButtonTrue;
	public Sprite gameButtonFalse;
	public GameObject gameButton;
	/// <summary>
	/// Fetched in Start from this same object.
	/// </summary>
	musicsource musSource;
	public GoogleMobileAdsDemoScript AdsScript;
	public FirstGameScript FirstGame;
	public AGameLevel[] levels;
	public int GameNum;

	void Start () {
		musSource = GetComponent<musicsource>();
		audio.volume = 1f;
		Buttons = GameObject.Find("Buttons");                                       //play button

	}
	//-------------- Whether the level is playing at the moment ---
	bool IsPlay(int LevelNum){
			return levels[LevelNum].IsPlay ; 
	}
	//------------------Calls startGame again after the level's delay -----------
	IEnumerator GameTimer()
	{
		// After TimeInterval seconds, the same level number goes back into startGame. If the level
		// still reports playing, this takes the stop branch and ends it; otherwise the level
		// starts again.
		yield return new WaitForSeconds(levels[GameNum].TimeInterval);							//delay for game
		startGame(GameNum);
	}
	//--------------------Start game method--------------------------
	public void startGame(int LevelNum)												//starts game
	{															
		// With no level running, adopting LevelNum here keeps the next check from indexing levels
		// with -1.
		if (GameNum == -1){
			GameNum = LevelNum;
		}
		SpriteRenderer gameButtonRenderer = gameButton.GetComponent<SpriteRenderer>();
		// stop the level that was running before, and its timer
		if (LevelNum != GameNum && IsPlay(GameNum)) {
				levels[GameNum].StopGame();
				StopCoroutine("GameTimer");
		}
		// Example: level 2 is running and level 1 is chosen. Level 2 and its timer are stopped,
		// GameNum becomes 1, and because level 1 is not playing it starts below.
		GameNum = LevelNum;
		Debug.Log("IS PLAY: " + IsPlay(GameNum).ToString() + "\n GameNUM : " + GameNum);
		if (!IsPlay(GameNum)){
				levels[GameNum].StartGame();
				gameButtonRenderer.sprite = gameButtonTrue;
				GUI.GetComponent<Animation>().clip = getOut;
				GUI.GetComponent<Animation>().Play();
				musSource.ongameStart();
				// Started by name so that StopCoroutine with the same name can cancel it.
				StartCoroutine("GameTimer");
				gameStart = false;
		} else {      //if we going to stop game
				musSource.EndGame ();
				levels[GameNum].StopGame();
				gameButtonRenderer.sprite = gameButtonFalse;
				GUI.GetComponent<Animation>().clip = goOn;
				GUI.GetComponent<Animation>().Play();
				musSource.onmenuclick();
				
				// Back to -1, so Escape and Menu stop toggling, and the play button quits instead.
				GameNum = -1;
				StopCoroutine("GameTimer");
				gameStart = true;
				AdsScript.RequestInterstitial();
		}

	}

	//----------------------- Setting Audio in game---------------
	void setAudio()
	{
		SpriteRenderer audioButtonRenderer = audioButton.GetComponent<SpriteRenderer>();
		// The volume works as a two-state flag: 0 is muted and 1 is on. The tap handlers read it
		// to decide whether to play their sounds.
		if (audio.volume > 0f)
				{
					audio.volume = 0f;
					audioButtonRenderer.sprite = audioFalse;
				} 
		else 
				{
 					audioButtonRenderer.sprite = audioTrue;
					audio.volume = 1f;
				}
	}	

	//-----------------------OnClick method: what to do when we press something-----------------------------------
	void onClick()
	{
		aHit = new RaycastHit2D();
					// With a zero direction, the raycast reports the collider under the pointer.
					// The hit converts to true only when a collider was found.
					if (aHit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero)) 
			{
				
			
			Debug.Log(aHit.transform.tag);
			switch (aHit.transform.tag) {
			
			case "Capitoshka":
							musSource.ChikensPlay();					
							
							// Only a tapped object whose IsSmall is false makes the balls
							// controller spawn more clones.
							if (aHit.transform.gameObject.GetComponent<PeppeControllerScript>().IsSmall == false)
							{
								ball_controllers ballsController=GameObject.FindGameObjectWithTag("BallsController").GetComponent<ball_controllers>();
								ballsController.StartCoroutine("clone_prefab");
							}
							
					
				break;
			
			case "prefab":
							prefab_controller prefabController = aHit.transform.gameObject.GetComponent<prefab_controller>();			
							prefabController.delete(true);
		                        if (audio.volume > 0f)
								        {
											musSource.onmushroomclick(); 
								        }

						break;
			case "fox":
							foxcontroller foxController = aHit.transform.gameObject.GetComponent<foxcontroller>();
							foxController.click();
					
					if (audio.volume > 0f) 
					        {
							
							    musSource.onfoxclick();
					        }
				break;
			
			case "shareGUI":
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.CalveDex.Chicken");
				break;
			case "StarFalseButton":
							goButtonAction();
				break;
			case "StarTrueButton":
							goBackAction();
				break;
			case "ejik":
							ejikcontroller ejikController = aHit.transform.gameObject.GetComponent<ejikcontroller>();
							ejikController.click();
					
					if (audio.volume > 0f) 
					        {
							    musSource.onejikclick();
					        }
				break;
			case "star_prefab":
				
				break;
			case "ball":
							ball_prefab_controller BallScript = aHit.transform.gameObject.GetComponent<ball_prefab_controller>();
							BallScript.delete (true);
							if (audio.volume > 0f) 
					        {
							    musSource.onballclick();
					        }
				break;
			case "playGUI":
			{
					// With a level set, this toggles it, which stops it while it is playing. With
					// none set, the tap quits the application.
					if (GameNum != -1)
						startGame(GameNum);
					else Application.Quit();
				break;
			}
			case "ChoseLevelObject":
				ChoseLevelScript LevelScript = aHit.transform.gameObject.GetComponent<ChoseLevelScript>();
				// Switches to the chosen level, stopping any other level that is playing first.
				startGame(LevelScript.LevelNum);
				break;
			case "audioGUI":
				setAudio();
				break;
						
			
		  case "background":
			
				if (audio.volume > 0f) 
					{
						musSource.onmissclick();
					}
				break;

		
			}
		}
		// Runs on every release, whether or not anything was hit, so the fourth level jumps on any
		// tap while it is current.
		if (GameNum == 3) {
			levels[3].GetComponent<FourGameScript>().Jump();
		}
	}

	void goButtonAction()
	{	
		Buttons.SetActive(true);														//starts menu play button
		BackImage.SetActive(false);
	}
	void goBackAction()
	{
		Buttons.SetActive(true);
		BackImage.SetActive(false);														//starts menu play button
	}
	
	void Update () {
						// Fires once per release, not on press, for either the left mouse button
						// or the first touch.
						if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)) {			//touch action
			onClick ();
							}
						// Escape and Menu both toggle the current level; with GameNum at -1 no level
						// runs and they do nothing.
						if (Input.GetKeyDown (KeyCode.Escape) && GameNum != -1) {
							startGame(GameNum);
						}
						if (Input.GetKeyDown (KeyCode.Menu) && GameNum != -1) {
							startGame(GameNum);
				}
		  
	}
}
