/*
 * These tests check the timing and ownership rules by changing a level's settings before play, or
 * by building objects by hand. They then step frames and compare positions, flags and printed
 * lines. Where a value must be reached at some point, a loop of Host.Step calls waits frame by
 * frame. At the stub's fixed 0.02 s per frame, 2500 steps make 50 s.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that play rests on: the level timer and switching, the keys, whose balls are whose, the
/// mushrooms' ground, death, the background's wrap points, and the walkers' timers, taps and sprites.
/// </summary>
public class RuleTests : SceneTest {

	/// <summary>
	/// With a 2 s interval, the level still plays at 1.9 s and has stopped by 2.1 s after being
	/// chosen.
	/// </summary>
	[Fact]
	public void ALevelStopsWhenItsTimeRunsOut () {
		touch.levels[1].TimeInterval = 2f;
		TapOn("Level1Chooser");
		Host.Run(1.9f);
		Assert.True(touch.levels[1].IsPlay);
		Host.Run(0.2f);
		Assert.False(touch.levels[1].IsPlay);
		Assert.Equal(-1, touch.GameNum);
	}

	[Fact]
	public void ChoosingAnotherLevelStopsTheOneThatPlays () {
		// The 5 s interval keeps level 0 running at 3.1 s, so choosing level 1 has a playing level
		// to stop. Level 1 still playing 2 s later shows the switch does not end the new level.
		touch.levels[0].TimeInterval = 5f;
		TapOn("Level0Chooser");
		Host.Run(3.1f);
		TapOn("Level1Chooser");
		Host.Step();
		Assert.False(touch.levels[0].IsPlay);
		Assert.Empty(All<prefab_controller>());
		Assert.Null(GameObject.Find("Meadow"));
		Assert.True(touch.levels[1].IsPlay);
		Assert.Equal(1, touch.GameNum);
		Host.Run(2f);
		Assert.True(touch.levels[1].IsPlay);
	}

	[Theory]
	[InlineData(KeyCode.Escape)]
	[InlineData(KeyCode.Menu)]
	public void EscapeAndMenuStopTheLevelAndDoNothingWithoutOne (KeyCode key) {
		// With no level running, the key leaves GameNum at -1 and prints no exception. With level
		// 1 running, the same key stops it and plays the menu tune once.
		Host.Press(key);
		Host.Step();
		Assert.Equal(-1, touch.GameNum);
		Assert.DoesNotContain("Exception", Printed());
		TapOn("Level1Chooser");
		Host.Press(key);
		Host.Step();
		Assert.False(touch.levels[1].IsPlay);
		Assert.Equal(1, Printed("sound: menuMusic"));
	}

	[Theory]
	[InlineData("Level0Chooser")]
	[InlineData("Level1Chooser")]
	public void BallsBelongToTheSecondLevelThereAndToTheFirstElsewhere (string chooser) {
		// Whichever level is playing, stopping it with the game button removes all three balls.
		TapOn(chooser);
		TapOn("Capitoshka");
		Host.Run(1.1f);
		Assert.Equal(3, All<ball_prefab_controller>().Length);
		TapOn("GameButton");
		Host.Step();
		Assert.Empty(All<ball_prefab_controller>());
	}

	[Fact]
	public void AMushroomThatReachesLeftXTurnsIntoAChick () {
		// left_x is set on the prefab, so every spawned mushroom gets it. A chick then appears
		// within 4.8 s with no mushroom click printed, which shows the chick came from reaching
		// left_x.
		touch.FirstGame.mushroomController.prefab.GetComponent<prefab_controller>().left_x = 1f;
		TapOn("Level0Chooser");
		Host.Run(4.8f);
		Assert.NotEmpty(All<PepaOverlay>());
		Assert.Equal(0, Printed("sound: mushroomclick"));
	}

	[Fact]
	public void ADeadCharacterDoesNotJump () {
		TapOn("Level3Chooser");
		// Stepping frame by frame catches the frame in which death is first printed.
		while (Printed("Start Death") == 0) {
			Host.Step();
		}
		Assert.False(GameObject.Find("JumpingCharacter").GetComponent<BoxCollider2D>().enabled);
		// The tap still prints the jump sound, but the character stays below y 2.
		Tap(new Vector3(10f, 5f, 0f));
		Assert.Equal(1, Printed("sound: JumpsMusic"));
		Assert.True(GameObject.Find("JumpingCharacter").transform.position.y < 2f);
	}

	[Fact]
	public void BackgroundLayersWrapAtTheirEnds () {
		// For 50 s every layer stays within about -19.7 to 20.5. The two forests stay about 20
		// apart, so one always follows the other.
		for (int i = 0; i < 2500; i++) {
			Host.Step();
			foreach (string layer in new[] { "Forest1", "Forest2", "Cloud1", "Cloud2" }) {
				Assert.InRange(At(layer).x, -19.7f, 20.5f);
			}
			Assert.InRange(System.Math.Abs(At("Forest1").x - At("Forest2").x), 19.5f, 20.5f);
		}
		Assert.True(At("Cloud1").x < 0f || At("Cloud2").x < 0f);
	}

	[Fact]
	public void TheFoxAndTheHedgehogLeaveWhenTappedAndComeBackOnTheirTimers () {
		Host.Run(15.5f);
		TapOn("Fox");
		float x = At("Fox").x;
		Host.Step();
		Assert.True(At("Fox").x > x);
		Host.Run(2f);
		Assert.True(At("Fox").x >= 25.5f);
		Host.Run(17.5f);
		Assert.Equal(14.5f, At("Fox").x, 0.2f);
		TapOn("Hedgehog");
		// In the 2 s after the tap the hedgehog shows two different right-facing sprites. It then
		// stays off-screen through 19 s more and walks in showing two left-facing sprites.
		Assert.Equal(2, HedgehogSprites(100).Count(name => name.StartsWith("ejikRight")));
		Assert.True(At("Hedgehog").x <= -3f);
		Host.Run(19f);
		Assert.True(At("Hedgehog").x <= -3f);
		Assert.Equal(2, HedgehogSprites(125).Count(name => name.StartsWith("ejikLeft")));
		Assert.Equal(4f, At("Hedgehog").x, 0.2f);
	}

	// The names of the sprites that the hedgehog shows during these frames.
	static HashSet<string> HedgehogSprites (int frames) {
		HashSet<string> names = new HashSet<string>();
		for (int i = 0; i < frames; i++) {
			Host.Step();
			names.Add(GameObject.Find("Hedgehog").GetComponent<SpriteRenderer>().sprite.name);
		}
		return names;
	}

	[Fact]
	public void TheAlternativeFoxPacesUntilTappedThenLeaves () {
		GameObject o = new GameObject("AlternativeFox");
		o.transform.position = new Vector3(25.5f, 1.5f, 3f);
		o.AddComponent<SpriteRenderer>();
		alternativefoxcontroller fox = o.AddComponent<alternativefoxcontroller>();
		fox.left_sprites = new[] { new Sprite(), new Sprite() };
		fox.right_sprites = new[] { new Sprite(), new Sprite() };
		Host.Run(17.5f);
		// Over 400 frames (8 s) the pacing fox's x must span about 7.8 to 19.2, starting from the
		// bounds 25.5 and 0.
		float least = 25.5f, most = 0f;
		for (int i = 0; i < 400; i++) {
			Host.Step();
			least = System.Math.Min(least, o.transform.position.x);
			most = System.Math.Max(most, o.transform.position.x);
		}
		Assert.InRange(least, 7.8f, 8.1f);
		Assert.InRange(most, 18.9f, 19.2f);
		// The first tap is made while the fox faces left. After leaving, it is off-screen with
		// getOut cleared again.
		while (!fox.left) {
			Host.Step();
		}
		fox.click();
		Host.Run(4f);
		Assert.True(o.transform.position.x >= 25.5f);
		Assert.False(fox.getOut);
		// on its timer again, then a tap while it paces to the right
		Host.Run(18f);
		while (fox.left) {
			Host.Step();
		}
		// A change of sprite within 0.22 s shows the walk cycle running while the fox paces right.
		Sprite shown = o.GetComponent<SpriteRenderer>().sprite;
		Host.Run(0.22f);
		Assert.NotEqual(shown, o.GetComponent<SpriteRenderer>().sprite);
		fox.click();
		Host.Run(4f);
		Assert.True(o.transform.position.x >= 25.5f);
	}
}
