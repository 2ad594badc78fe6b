using UnityEngine;
using Assets;

/// <summary>
/// Builds the scene that the Unity editor would hold: every object that the scripts look up, with its
/// components, tags and field values. The screen is 20 by 12 and shows the world 1:1.
/// </summary>
public static class SceneBuilder {

	public static TouchAction Build () {
		GameObject camera = Make("Main Camera", 0f, 0f, -10f, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		musicsource music = camera.AddComponent<musicsource>();
		music.missclick = Sound("missclick");
		music.mushroomclick = Sound("mushroomclick");
		music.foxclick = Sound("foxclick");
		music.ejikclick = Sound("ejikclick");
		music.menuMusic = Sound("menuMusic");
		music.ballBoop = Sound("ballBoop");
		music.errorEatMusic = Sound("errorEatMusic");
		music.EndGameMusic = Sound("EndGameMusic");
		music.JumpsMusic = Sound("JumpsMusic");
		music.ChickensMusic = Sound("ChickensMusic");
		music.OkEatMusic = Sound("OkEatMusic");
		music.back_music = new[] { Sound("gameMusic1"), Sound("gameMusic2") };
		TouchAction touch = camera.AddComponent<TouchAction>();
		touch.GameNum = -1;
		touch.levels = new AGameLevel[4];

		GameObject background = Tappable("Background", 10f, 6f, 10f, "background", 20f, 12f);
		changeSprite dayNight = background.AddComponent<changeSprite>();
		dayNight.prefab = background;
		dayNight.daySprite = background.GetComponent<SpriteRenderer>().sprite;
		dayNight.nightSprite = Art("night");

		GameObject gui = Make("GUI", 0f, 0f, 0f);
		gui.AddComponent<Animation>().playAutomatically = false;
		touch.GUI = gui;
		touch.goOn = new AnimationClip { name = "goOn", length = 0.5f };
		touch.getOut = new AnimationClip { name = "getOut", length = 0.5f };
		touch.gameButton = Tappable("GameButton", 1f, 11f, 0f, "playGUI", 1f, 1f, gui);
		touch.gameButtonTrue = Art("gameButtonTrue");
		touch.gameButtonFalse = touch.gameButton.GetComponent<SpriteRenderer>().sprite = Art("gameButtonFalse");
		touch.audioButton = Tappable("AudioButton", 3f, 11f, 0f, "audioGUI", 1f, 1f, gui);
		touch.audioTrue = touch.audioButton.GetComponent<SpriteRenderer>().sprite = Art("audioTrue");
		touch.audioFalse = Art("audioFalse");
		Tappable("ShareButton", 5f, 11f, 0f, "shareGUI", 1f, 1f, gui);
		Tappable("StarFalseButton", 17f, 11f, 0f, "StarFalseButton", 1f, 1f, gui);
		Tappable("StarTrueButton", 19f, 11f, 0f, "StarTrueButton", 1f, 1f, gui);

		GameObject buttons = Make("Buttons", 0f, 0f, 0f);
		int[] choices = { 0, 1, 3 };
		foreach (int level in choices) {
			GameObject chooser = Tappable("Level" + level + "Chooser", 6f + level * 2f, 9f, 0f, "ChoseLevelObject", 2f, 1.5f, buttons);
			chooser.AddComponent<ChoseLevelScript>().LevelNum = level;
		}

		GameObject capitoshka = Tappable("Capitoshka", 3f, 7f, 4f, "Capitoshka", 2f, 2f);
		capitoshka.AddComponent<PeppeControllerScript>().sprites = Arts("capitoshka", 2);
		GameObject backImage = Shown("BackImage", 10f, 6f, 1f, Art("backImage"));
		GameObject menu = Shown("Menu", 10f, 6f, 2f, Art("menu"));
		MenuController menuController = menu.AddComponent<MenuController>();
		menuController.backImg = backImage;
		menuController.shariki = Shown("Balloons", 15f, 6f, 5f, Art("balloons"));
		menuController.capitoshka = capitoshka;
		backImage.AddComponent<BackImage>().Menu = menu;
		touch.MenuController = menu;
		touch.BackImage = backImage;
		touch.AdsScript = Make("Ads", 0f, 0f, 0f).AddComponent<GoogleMobileAdsDemoScript>();

		GameObject templates = Make("Templates", 0f, 0f, 0f);
		templates.SetActive(false);

		FirstGameScript first = Make("FirstGame", 0f, 0f, 0f).AddComponent<FirstGameScript>();
		GameObject rockingMushroom = Shown("RockingMushroom", 17f, 2f, 7f, Art("bigMushroom"));
		rockingMushroom.AddComponent<rotateMush>();
		first.LevelObjects = new[] { Shown("Meadow", 10f, 1f, 8f, Art("meadow")), rockingMushroom };
		touch.FirstGame = first;
		touch.levels[0] = first;
		SecondGameScript second = Make("SecondGame", 0f, 0f, 0f, "SecondLevel").AddComponent<SecondGameScript>();
		second.LevelObjects = new[] { Shown("Playground", 10f, 1f, 8f, Art("playground")) };
		touch.levels[1] = second;
		FourGameScript four = Make("FourGame", 0f, 0f, 0f).AddComponent<FourGameScript>();
		four.LevelObjects = new[] { Shown("Track", 10f, 1f, 8f, Art("track")) };
		touch.levels[3] = four;

		Make("ballscreature", 0f, 0f, 0f);
		GameObject chick = Make("Chick", 0f, 0f, 0f, "Untagged", templates);
		GameObject chickSprite = Tappable("ChickSprite", 0f, 0f, 0f, "Capitoshka", 1f, 1f, chick);
		chickSprite.AddComponent<Animation>();
		PeppeControllerScript chickScript = chickSprite.AddComponent<PeppeControllerScript>();
		chickScript.IsSmall = true;
		chickScript.sprites = Arts("chick", 2);
		chickScript.SmallAnimationClip = new AnimationClip { name = "chickFall", length = 2f };
		chickScript.SmallAnimationClip.AddEvent(new AnimationEvent { time = 2f, functionName = "DeleteAfterAnimation" });
		chick.AddComponent<PepaOverlay>().Peppa = chickScript;
		GameObject mushroom = Tappable("Mushroom", 0f, 0f, 0f, "prefab", 1f, 1f, templates);
		prefab_controller mushroomScript = mushroom.AddComponent<prefab_controller>();
		mushroomScript.GlobalChiken = chick;
		mushroomScript.AfterDestroy = Art("brokenMushroom");
		moon_controllers mushroomSpawner = Make("MushroomSpawner", 0f, 3f, 0f).AddComponent<moon_controllers>();
		mushroomSpawner.sprites = Arts("mushroom", 3);
		mushroomSpawner.prefab = mushroom;
		mushroomSpawner.sec = 3;
		mushroomSpawner.LevelController = first;
		first.mushroomController = mushroomSpawner;
		touch.mushroomController = mushroomSpawner;

		GameObject ball = Tappable("Ball", 0f, 0f, 0f, "ball", 1f, 1f, templates);
		ball.AddComponent<ball_prefab_controller>();
		ball_controllers ballSpawner = Make("BallSpawner", 5f, 7f, 0f, "BallsController").AddComponent<ball_controllers>();
		ballSpawner.sprites = Arts("ball", 3);
		ballSpawner.prefab = ball;
		ballSpawner.smechenie = new[] { new Vector3(0f, 0f, 0f), new Vector3(1f, 0f, 0f), new Vector3(2f, 0f, 0f) };
		ballSpawner.sec = 1;
		ballSpawner.LevelController = first;

		Four4PrefabController jumpController = Make("JumpController", 4f, 2f, 0f).AddComponent<Four4PrefabController>();
		jumpController.anim = jumpController.gameObject.AddComponent<Animation>();
		jumpController.anim.playAutomatically = false;
		jumpController.animations = new[] { new AnimationClip { name = "jump", length = 0.5f }, new AnimationClip { name = "jumpHigh", length = 0.7f } };
		foreach (AnimationClip clip in jumpController.animations) {
			jumpController.anim.AddClip(clip, clip.name);
		}
		jumpController.musSource = music;
		GameObject character = Tappable("JumpingCharacter", 4f, 2f, 3f, "Untagged", 1f, 1f, jumpController.gameObject);
		character.SetActive(false);
		jumpController.prefab = character;
		GameObject obstacle = Tappable("Obstacle", 0f, 0f, 0f, "obstacle", 1f, 1f, templates);
		obstacle.AddComponent<PrefabObjectScript>();
		GeneratorObjectScript generator = Make("ObstacleGenerator", 20f, 2f, 3f).AddComponent<GeneratorObjectScript>();
		generator.prefab = obstacle;
		generator.LevelController = four;
		GameFourAnimatePrefabScript characterScript = character.AddComponent<GameFourAnimatePrefabScript>();
		characterScript.sprites = Arts("runner", 4);
		characterScript.TimeAnimate = 0.1f;
		characterScript.SpriteRender = character.GetComponent<SpriteRenderer>();
		characterScript.touch = touch;
		characterScript.GeneratorObj = generator;
		characterScript.parentController = jumpController;
		characterScript.musSource = music;
		four.PrefabController = jumpController;
		four.GeneratorObj = generator;

		GameObject fox = Tappable("Fox", 25.5f, 1.5f, 3f, "fox", 2f, 1f);
		touch.FoxController = fox.AddComponent<foxcontroller>();
		touch.FoxController.left_sprites = Arts("foxLeft", 2);
		touch.FoxController.right_sprites = Arts("foxRight", 2);
		GameObject hedgehog = Tappable("Hedgehog", -3f, 1.5f, 3f, "ejik", 1f, 1f);
		touch.EjikController = hedgehog.AddComponent<ejikcontroller>();
		touch.EjikController.goOnPos = 4f;
		touch.EjikController.getOutPos = -3f;
		touch.EjikController.sec = 20;
		touch.EjikController.left_sprites = Arts("ejikLeft", 2);
		touch.EjikController.right_sprites = Arts("ejikRight", 2);

		touch.backgroundBottom = Scroller("Forest", 3f, 50f, false);
		touch.backgroundForestFirst = Scroller("Cloud", 10f, -1f, true);
		Shown("Sun", 18f, 10f, 7f, Art("sun")).AddComponent<SunRotate>();
		first.SetLevelObjectActive(false);
		second.SetLevelObjectActive(false);
		four.SetLevelObjectActive(false);
		return touch;
	}

	static CameraController Scroller (string name, float y, float speed, bool clouds) {
		CameraController scroller = Make(name + "Scroller", 0f, 0f, 0f).AddComponent<CameraController>();
		scroller.bcg1 = Shown(name + "1", 0f, y, 6f, Art(name + "1"));
		scroller.bcg2 = Shown(name + "2", 20f, y, 6f, Art(name + "2"));
		scroller.speed = speed;
		scroller.right = clouds;
		scroller.isCloud = clouds;
		return scroller;
	}

	static GameObject Make (string name, float x, float y, float z, string tag = "Untagged", GameObject parent = null) {
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.position = new Vector3(x, y, z);
		if (parent != null) {
			o.transform.parent = parent.transform;
		}
		return o;
	}

	static GameObject Shown (string name, float x, float y, float z, Sprite sprite) {
		GameObject o = Make(name, x, y, z);
		o.AddComponent<SpriteRenderer>().sprite = sprite;
		return o;
	}

	static GameObject Tappable (string name, float x, float y, float z, string tag, float width, float height, GameObject parent = null) {
		GameObject o = Make(name, x, y, z, tag, parent);
		o.AddComponent<SpriteRenderer>().sprite = Art(name);
		o.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return o;
	}

	static Sprite Art (string name) {
		return new Sprite { name = name };
	}

	static Sprite[] Arts (string name, int count) {
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++) {
			sprites[i] = Art(name + (i + 1));
		}
		return sprites;
	}

	static AudioClip Sound (string name) {
		return new AudioClip { name = name };
	}
}
