using UnityEngine;


//SCORE HAS TO BE ALWAYS INT -> NO FUCKING WHERE U CAN GET FLOAT DATA
[RequireComponent(typeof(HUDText))]
public class ScoreOverlayController : MonoBehaviour {

	public HUDText ht;
	public UILabel ScoreLabel;
	public Color OverlayScoreColor;
	
	private int score, added;
	
	// Use this for initialization
	void Start () {
	}

	//adds points for creating const movement on the screen
	public void AddScore(int add, bool IsUpdateScore = false, int currentScore = 0) {
		// Shows the added points as floating text; the label only changes when IsUpdateScore is
		// true.
		ht.Add (add, OverlayScoreColor, 0.5f);

		if (IsUpdateScore) {
			UpdateScore(currentScore);
		}
	}

	public void ClearScore() {
		score = 0;
		ScoreLabel.text = string.Empty;
	}

	public void UpdateScore(int currentScore) {
		score = currentScore;
		// Distance label, e.g. 120 becomes "120 m".
		ScoreLabel.text = score.ToString() + " m";
	}

	void Update () {

	}
}
