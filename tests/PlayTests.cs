/*
 * The tests here drive the built scene only through SceneTest's helpers. TapOn finds an object by
 * name and taps at its position, and each tap is followed by one frame. Host.Run and Host.Step
 * advance time between checks. Results are read from objects found by name or by type, and from
 * console lines counted by Printed. Printed matches whole lines, so a count of one means the sound
 * or message was printed exactly once since the scene was built.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// What a player does, each played through the example's scene with taps, keys and waiting.
/// </summary>
public class PlayTests : SceneTest {

	/// <summary>
	/// The fixture has already stepped one frame, so this checks the state right after launch.
	/// </summary>
	[Fact]
	public void LaunchShowsTheMenuWithTheBackScreenHiddenAndAudioOn () {
		Assert.NotNull(GameObject.Find("Menu"));
		Assert.False(touch.BackImage.activeSelf);
		Assert.Equal(1f, touch.audio.volume);
	}

	/// <summary>
	/// The sum of the two tune counts lets either game tune satisfy the check, as long as exactly
	/// one of them played.
	/// </summary>
	[Fact]
	public void ChoosingALevelStartsIt () {
		TapOn("Level1Chooser");
		Assert.Equal(1, touch.GameNum);
		Assert.True(touch.levels[1].IsPlay);
		Assert.NotNull(GameObject.Find("Playground"));
		Assert.Equal(touch.gameButtonTrue, touch.gameButton.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(touch.getOut, touch.GUI.GetComponent<Animation>().clip);
		Assert.True(touch.GUI.GetComponent<Animation>().isPlaying);
		Assert.Equal(1, Printed("sound: gameMusic1") + Printed("sound: gameMusic2"));
	}

	/// <summary>
	/// Stopping reverses each effect that starting was checked for: GameNum goes back to -1,
	/// Playground is gone, and the sprite and clip switch back. The menu tune and one interstitial
	/// request are printed.
	/// </summary>
	[Fact]
	public void TheGameButtonStopsTheLevel () {
		TapOn("Level1Chooser");
		TapOn("GameButton");
		Assert.False(touch.levels[1].IsPlay);
		Assert.Equal(-1, touch.GameNum);
		Assert.Null(GameObject.Find("Playground"));
		Assert.Equal(touch.gameButtonFalse, touch.gameButton.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(touch.goOn, touch.GUI.GetComponent<Animation>().clip);
		Assert.Equal(1, Printed("sound: menuMusic"));
		Assert.Equal(1, Printed("interstitial asked for (no ad shown)"));
	}

	/// <summary>
	/// GameNum is still -1 here, so the same button ends the run, which the stub's Application.Quit
	/// records in Host.HasQuit.
	/// </summary>
	[Fact]
	public void TheGameButtonQuitsWithNoLevelRunning () {
		TapOn("GameButton");
		Assert.True(Host.HasQuit);
	}

	/// <summary>
	/// The point (10, 5) is open background, where an unmuted tap prints the miss sound. A zero
	/// count therefore shows that volume 0 silences tap sounds, not just the icon.
	/// </summary>
	[Fact]
	public void TheAudioButtonMutesTapSoundsAndUnmutes () {
		TapOn("AudioButton");
		Assert.Equal(0f, touch.audio.volume);
		Assert.Equal(touch.audioFalse, touch.audioButton.GetComponent<SpriteRenderer>().sprite);
		Tap(new Vector3(10f, 5f, 0f));
		Assert.Equal(0, Printed("sound: missclick"));
		TapOn("AudioButton");
		Assert.Equal(1f, touch.audio.volume);
		Assert.Equal(touch.audioTrue, touch.audioButton.GetComponent<SpriteRenderer>().sprite);
	}

	/// <summary>
	/// Each star is tapped from the opposite state, with the buttons hidden and the back screen
	/// shown. The assertions therefore prove the tap switched both, rather than finding them
	/// already so.
	/// </summary>
	[Fact]
	public void ShareOpensTheStoreAndTheStarsShowTheButtons () {
		TapOn("ShareButton");
		Assert.Equal(1, Printed("open: https://play.google.com/store/apps/details?id=com.CalveDex.Chicken"));
		foreach (string star in new[] { "StarFalseButton", "StarTrueButton" }) {
			touch.Buttons.SetActive(false);
			touch.BackImage.SetActive(true);
			TapOn(star);
			Assert.True(touch.Buttons.activeSelf);
			Assert.False(touch.BackImage.activeSelf);
		}
	}

	/// <summary>
	/// At 3.1 s into level 0 at least one mushroom exists. Its x, read 0.5 s apart, shows it moving
	/// right.
	/// </summary>
	[Fact]
	public void ATappedMushroomTurnsIntoAChickThatLeaves () {
		TapOn("Level0Chooser");
		Host.Run(3.1f);
		prefab_controller mushroom = All<prefab_controller>()[0];
		float x = mushroom.transform.position.x;
		Host.Run(0.5f);
		Assert.True(mushroom.transform.position.x > x);
		Tap(mushroom.transform.position);
		Assert.Equal(1, Printed("sound: mushroomclick"));
		Assert.Equal("brokenMushroom", mushroom.GetComponent<SpriteRenderer>().sprite.name);
		Transform chick = All<PepaOverlay>().Single().transform;
		// The chick is lifted to y 6 and must be between 4 and 5.5 after 0.25 s, which shows it
		// moving down. After a further 1.85 s the chick and the tapped mushroom are both gone.
		chick.position = new Vector3(chick.position.x, 6f, 5f);
		Host.Run(0.25f);
		Assert.InRange(chick.position.y, 4f, 5.5f);
		Host.Run(1.85f);
		Assert.Empty(All<PepaOverlay>());
		Assert.DoesNotContain(mushroom, All<prefab_controller>());
		TapOn("GameButton");
		// A frame passes before the count, as in ALevelDestroysWhatItListsOnce, so that the
		// stopped level's mushrooms are expected gone only after it.
		Host.Step();
		Assert.Empty(All<prefab_controller>());
	}

	/// <summary>
	/// Three balls exist 1.1 s after the tap on the big character. Popping one leaves two.
	/// </summary>
	[Fact]
	public void TheBigCharacterBringsThreeBallsThatPop () {
		TapOn("Capitoshka");
		Assert.Equal(1, Printed("sound: ChickensMusic"));
		Host.Run(1.1f);
		Assert.Equal(3, All<ball_prefab_controller>().Length);
		Tap(All<ball_prefab_controller>()[0].transform.position);
		Assert.Equal(1, Printed("sound: ballBoop"));
		Assert.Equal(2, All<ball_prefab_controller>().Length);
	}

	/// <summary>
	/// Two taps 0.8 s apart each print one jump sound. Then 10 s without taps must end in one
	/// "Start Death", which stops level 3.
	/// </summary>
	[Fact]
	public void TapsJumpUntilAnObstacleKillsTheCharacterAndANewRoundRevivesIt () {
		TapOn("Level3Chooser");
		Animation jump = GameObject.Find("JumpController").GetComponent<Animation>();
		Assert.True(jump.isPlaying);
		Tap(new Vector3(10f, 5f, 0f));
		Assert.Equal(1, Printed("sound: JumpsMusic"));
		Host.Run(0.8f);
		Tap(new Vector3(10f, 5f, 0f));
		Assert.Equal(2, Printed("sound: JumpsMusic"));
		Host.Run(10f);
		Assert.Equal(1, Printed("Start Death"));
		Assert.False(touch.levels[3].IsPlay);
		Assert.Equal(-1, touch.GameNum);
		// Choosing the level again gives a single character, alive and back at y 2. Unlike the
		// first choosing tap, this one adds a jump sound, taking the count to 3.
		TapOn("Level3Chooser");
		GameFourAnimatePrefabScript character = All<GameFourAnimatePrefabScript>().Single();
		Assert.False(character.isDeath);
		Assert.Equal(2f, character.transform.position.y);
		Assert.Equal(3, Printed("sound: JumpsMusic"));
		Assert.DoesNotContain("Exception", Printed());
	}

	/// <summary>
	/// By 17.5 s the fox has walked in to about x 14.5, and 4 s after a tap it is at x 25.5 or
	/// beyond. At that point the hedgehog is near x 4, and within 2 s of a tap it is at x -3 or
	/// less.
	/// </summary>
	[Fact]
	public void TheFoxAndTheHedgehogWalkInOnTheirTimersAndLeaveWhenTapped () {
		Host.Run(17.5f);
		Assert.Equal(14.5f, At("Fox").x, 0.2f);
		TapOn("Fox");
		Assert.Equal(1, Printed("sound: foxclick"));
		Host.Run(4f);
		Assert.True(At("Fox").x >= 25.5f);
		Assert.Equal(4f, At("Hedgehog").x, 0.2f);
		TapOn("Hedgehog");
		Assert.Equal(1, Printed("sound: ejikclick"));
		Host.Run(2f);
		Assert.True(At("Hedgehog").x <= -3f);
	}

	/// <summary>
	/// After 1 s the forest has moved left, the cloud has moved right and the sun has turned.
	/// Setting toNight changes the background's sprite within one frame.
	/// </summary>
	[Fact]
	public void TheSceneryMoves () {
		Host.Run(1f);
		Assert.True(At("Forest1").x < 0f);
		Assert.True(At("Cloud1").x > 0f);
		Assert.NotEqual(0f, GameObject.Find("Sun").transform.rotation.z);
		Assert.Equal("capitoshka2", GameObject.Find("Capitoshka").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(180f, GameObject.Find("Capitoshka").transform.rotation.y);
		GameObject.Find("Background").GetComponent<changeSprite>().toNight = true;
		Host.Step();
		Assert.Equal("night", GameObject.Find("Background").GetComponent<SpriteRenderer>().sprite.name);
		TapOn("Level0Chooser");
		Host.Run(0.5f);
		Assert.NotEqual(0f, GameObject.Find("RockingMushroom").transform.rotation.z);
		Assert.StartsWith("foxRight", GameObject.Find("Fox").GetComponent<SpriteRenderer>().sprite.name);
	}

	/// <summary>
	/// setOn shows the back screen and hides the menu, and setOff does the reverse. The big
	/// character's renderer is on with the back screen and off with the menu.
	/// </summary>
	[Fact]
	public void TheMenuAndTheBackScreenSwapAndTheStarsShowTheirSprites () {
		touch.BackImage.GetComponent<BackImage>().setOn();
		Assert.True(touch.BackImage.activeSelf);
		Assert.False(touch.MenuController.activeSelf);
		Assert.True(GameObject.Find("Capitoshka").GetComponent<SpriteRenderer>().enabled);
		touch.BackImage.GetComponent<BackImage>().setOff();
		Assert.False(touch.BackImage.activeSelf);
		Assert.True(touch.MenuController.activeSelf);
		Assert.False(GameObject.Find("Capitoshka").GetComponent<SpriteRenderer>().enabled);
		// The star is built by hand with two new sprites, so the assertions can tell the sprites
		// apart by reference.
		GameObject star = new GameObject("Star");
		star.AddComponent<SpriteRenderer>();
		StarController stars = star.AddComponent<StarController>();
		stars.false_sprite = new Sprite();
		stars.true_sprite = new Sprite();
		stars.setTrue();
		Assert.Equal(stars.true_sprite, star.GetComponent<SpriteRenderer>().sprite);
		stars.setFalse();
		Assert.Equal(stars.false_sprite, star.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void TheScoreOverlayShowsPointsAndTheDistance () {
		GameObject overlay = new GameObject("Score");
		ScoreOverlayController score = overlay.AddComponent<ScoreOverlayController>();
		score.ht = overlay.AddComponent<HUDText>();
		score.ScoreLabel = overlay.AddComponent<UILabel>();
		// One call prints the points as floating text and puts the distance, followed by " m",
		// into the label.
		score.AddScore(10, true, 120);
		Assert.Equal(1, Printed("floating text: 10"));
		Assert.Equal("120 m", score.ScoreLabel.text);
		score.ClearScore();
		Assert.Equal("", score.ScoreLabel.text);
	}

	[Fact]
	public void ALevelDestroysWhatItListsOnce () {
		Assets.AGameLevel level = touch.levels[1];
		GameObject kept = new GameObject("Kept");
		GameObject listed = new GameObject("Listed");
		// Kept is listed twice, yet one removal is enough to spare it when the list is destroyed.
		// The Step lets the destruction take effect before Find is checked.
		level.AddObjectToDelete(kept);
		level.AddObjectToDelete(kept);
		level.AddObjectToDelete(listed);
		level.RemoveFromObjectsToDelete(kept);
		level.DeleteAllObjectsToDelete();
		Host.Step();
		Assert.Null(GameObject.Find("Listed"));
		Assert.NotNull(GameObject.Find("Kept"));
	}

	/// <summary>
	/// (10, 5) lies on open background, and the same point is used as a miss in other tests.
	/// </summary>
	[Fact]
	public void ATapOnTheBackgroundPlaysTheMissSound () {
		Tap(new Vector3(10f, 5f, 0f));
		Assert.Equal(1, Printed("sound: missclick"));
	}
}
