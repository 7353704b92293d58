// The engine's part that the scene files play in the game: a builder for each scene, registered
// with the engine stand-in, holding the objects, tags and fields that the scripts read. Textures
// and clips are blank placeholders named after their fields. Positions of GUI objects are 0-1 of
// the screen; world objects are in world units.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder here runs from Engine.Load after the previous scene's objects are removed, except
/// those whose root is kept. Then every new script wakes and gets OnLevelWasLoaded. So a builder
/// only has to create objects and fill fields; it never calls script methods itself.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Ground pieces are put on this layer, and the runner's ground mask is 1 &lt;&lt; 12 = 4096,
	/// which selects this layer and no other.
	/// </summary>
	public const int GroundLayer = 12;
	/// <summary>
	/// Sets the size of every level. Points stand at x 1 to 29, so there are 29 of them. Meta and
	/// NextLevel sit at x 30, TransitionGen at 25, and the Cleaner spans 0 to 30.
	/// </summary>
	public const float LevelLength = 30;

	/// <summary>
	/// Must run before the first Application.LoadLevel, since Engine.Load looks up builders[name]
	/// and an unregistered name throws KeyNotFoundException; registering a name again replaces its
	/// builder.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("Intro", Intro);
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("Loading", Loading);
		Engine.AddScene("Missions", Missions);
		Engine.AddScene("Gallery", Gallery);
		Engine.AddScene("Arena", Arena);
	}

	// What the host does: find, tap, touch and wait.

	public static GameObject Find(string name)
	{
		// Returns the first live match in creation order, or null. Prefabs are out of the scene
		// and are never found.
		return Engine.objects.FirstOrDefault(go => go.name == name);
	}

	public static string Text(string name)
	{
		return Find(name).GetComponent<GUIText>().text;
	}

	/// <summary>
	/// A tap at the middle of the named GUI texture, and the frame that sees it.
	/// </summary>
	public static void Tap(string name)
	{
		// The anchor is a 0-1 screen fraction and the inset is in pixels. For Endless at (0.5,
		// 0.6) with inset (-60, -30, 120, 60) on 800x480, the tap lands at x 0.5*800-60+60 = 400,
		// y 0.6*480-30+30 = 288.
		GUITexture button = Find(name).GetComponent<GUITexture>();
		Rect inset = button.pixelInset;
		Engine.Tap(new Vector2(button.transform.position.x * Screen.width + inset.x + inset.width / 2,
			button.transform.position.y * Screen.height + inset.y + inset.height / 2));
		// Engine.Tap only queues the touch for the next frame, and Frame clears Input at its end,
		// so this is the only frame in which scripts see the tap.
		Engine.Run();
	}

	/// <summary>
	/// target enters the trigger of other, or is entered by it.
	/// </summary>
	public static void Trigger(GameObject target, GameObject other)
	{
		// Delivers the contact straight to target's scripts without any physics, passing other's
		// 2D collider as the argument.
		target.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
	}

	/// <summary>
	/// target collides with other at other's position and the given height.
	/// </summary>
	public static void Hit(GameObject target, GameObject other, float y)
	{
		// The contact point takes x from other's position and y from the argument; the host passes
		// the stone's own height.
		target.SendMessage("OnCollisionEnter2D", new Collision2D(other.GetComponent<Collider2D>(), new Vector2(other.transform.position.x, y)));
	}

	/// <summary>
	/// Checks the scene name before each frame, so it runs no frames if that scene is already
	/// loaded. The name changes inside a frame, because a pending load runs at that frame's end.
	/// </summary>
	public static void RunUntil(string scene)
	{
		for (int i = 0; Application.loadedLevelName != scene; i++)
		{
			// 1000 frames are 20 s of game time at 0.02 s per frame with timeScale 1.
			if (i == 1000)
				throw new InvalidOperationException("still in " + Application.loadedLevelName + ", not " + scene);
			Engine.Run();
		}
	}

	// Building blocks.

	static GameObject Obj(string name, float x, float y, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		// Position is set before the parent, and the parent setter keeps world position. So all
		// coordinates passed to Obj are world coordinates, never offsets from the parent.
		go.transform.position = new Vector3(x, y, 0);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	static GUITexture Button(string name, float x, float y, GameObject parent = null, string tag = "Untagged")
	{
		GUITexture texture = Obj(name, x, y, parent, tag).AddComponent<GUITexture>();
		texture.texture = Tex(name);
		// A 120x60 pixel rectangle centred on the anchor, which is why Tap aims at the inset's
		// middle.
		texture.pixelInset = new Rect(-60, -30, 120, 60);
		return texture;
	}

	static GUIText Label(string name, float x, float y, GameObject parent = null, string text = "", string tag = "Untagged")
	{
		GUIText label = Obj(name, x, y, parent, tag).AddComponent<GUIText>();
		label.text = text;
		label.fontSize = 4;
		return label;
	}

	/// <summary>
	/// Lets a builder put a script on the object behind a component that another helper just
	/// returned.
	/// </summary>
	static T Add<T>(Component on) where T : Component, new()
	{
		return on.gameObject.AddComponent<T>();
	}

	static GameObject Box(string name, float x, float y, GameObject parent, string tag = "Untagged", bool trigger = false, float width = 1, float height = 1)
	{
		GameObject go = Obj(name, x, y, parent, tag);
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.isTrigger = trigger;
		// The size defaults to 1x1; only width is varied for ground, abyss and cleaner, so their
		// height stays 1.
		box.size = new Vector2(width, height);
		return go;
	}

	static Texture Tex(string name)
	{
		return new Texture(name, 128, 64);
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip(name);
	}

	static AudioClip[] Clips(string name, int count)
	{
		// Names get an index suffix: Clips("jumpClip", 2) gives jumpClip0 and jumpClip1.
		return Enumerable.Range(0, count).Select(i => Clip(name + i)).ToArray();
	}

	static PrintData Data(string name, float x, float y, GameObject parent, Action<PrintData> choose, string en, string pl, string tag = "Untagged")
	{
		PrintData data = Add<PrintData>(Label(name, x, y, parent, "", tag));
		// The caller's lambda picks which value the PrintData shows, before both language texts
		// are attached, English first.
		choose(data);
		data.langAddText = new[] { new PrintData.version { language = "en", text = en }, new PrintData.version { language = "pl", text = pl } };
		return data;
	}

	// The scenes.

	static void Intro()
	{
		// The tags matter because other scripts look these objects up by tag.
		Obj("GameControl", 0, 0, null, "GameControl").AddComponent<GameControl>();
		StatisticsControl stats = Obj("StatisticsControl", 0, 0, null, "StatisticsControl").AddComponent<StatisticsControl>();
		stats.gpBestScore_1 = "best_score_1";
		stats.gpBestScore_2 = "best_score_2";
		stats.gpBestScore_3 = "best_score_3";
		stats.gpBestDistance_1 = "best_distance_1";
		stats.gpBestDistance_2 = "best_distance_2";
		stats.gpBestDistance_3 = "best_distance_3";
		stats.gpBestGold_1 = "best_gold_1";
		stats.gpBestGold_2 = "best_gold_2";
		stats.gpBestGold_3 = "best_gold_3";
		// Each entry pairs a number with an achievement ID, in ascending order of number.
		stats.gpAchMissions = new[] { Achievement(1, "missions_1"), Achievement(3, "missions_3") };
		stats.gpAchDistance = new[] { Achievement(5, "distance_5"), Achievement(100, "distance_100") };
		AutoLoad auto = Obj("AutoLoad", 0, 0).AddComponent<AutoLoad>();
		// Intro does nothing but hand over to Menu after delayLoad; the host waits for that with
		// RunUntil("Menu").
		auto.load = "Menu";
		auto.delayLoad = 1;
	}

	static StatisticsControl.gpAchievement Achievement(int number, string id)
	{
		return new StatisticsControl.gpAchievement { number = number, ID = id };
	}

	static void Menu()
	{
		Obj("Music", 0, 0, null, "Music").AddComponent<AudioSource>().clip = Clip("music");
		Obj("Camera", 0, 0, null, "MainCamera").AddComponent<Camera>();
		BtnLoad endless = Add<BtnLoad>(Button("Endless", 0.5f, 0.6f));
		endless.load = "Arena";
		endless.loading = true;
		// Only a Polish entry is given; English uses the textures the button already has.
		endless.versionTab = new[] { new BtnLoad.version { language = "pl", btnInactive = Tex("Endless_pl"), btnActive = Tex("btnActive_pl") } };
		Add<BtnLoad>(Button("Missions", 0.5f, 0.45f)).load = "Missions";
		Add<BtnLoad>(Button("Gallery", 0.5f, 0.3f)).load = "Gallery";
		// SettingsPanel is built now but returned as a prefab, so the panel exists in the scene
		// only as the copies BtnCreate makes.
		Add<BtnCreate>(Button("Settings", 0.1f, 0.1f)).createObj = SettingsPanel();
		BtnCreate help = Add<BtnCreate>(Button("Help", 0.1f, 0.3f));
		help.createObj = HelpPanel();
		help.pauseBtnOn = true;
		Add<BtnDisBestScore>(Button("BestScore", 0.9f, 0.6f)).versionTab = new[] { new BtnDisBestScore.version { language = "pl", btnTexture = Tex("BestScore_pl") } };
		Add<BtnDisAchievements>(Button("Achievements", 0.9f, 0.45f)).versionTab = new[] { new BtnDisAchievements.version { language = "pl", btnTexture = Tex("Achievements_pl") } };
		Add<BtnQuit>(Button("Quit", 0.9f, 0.1f)).btnActive = Tex("btnActive");
		Data("AllGold", 0.1f, 0.9f, null, d => d.allGold = true, "coins", "monet");
		GUIText title = Label("Title", 0.5f, 0.9f, null, "Forest run");
		Add<LanguageText>(title).versionTab = new[] { new LanguageText.version { language = "pl", text = "Leśny bieg" } };
		Add<GUIPixToPer>(title).text = true;
		// This label is tied to the title through parent, with small offsets of 0.005 screen in x
		// and -0.005 in y.
		TextCounter shadow = Add<TextCounter>(Label("TitleShadow", 0.5f, 0.9f));
		shadow.number = -1;
		shadow.parent = title;
		shadow.position_x = 0.005f;
		shadow.position_y = -0.005f;
		Add<ShowFPS>(Label("FPS", 0.95f, 0.95f));
		GUITexture logo = Button("Logo", 0.5f, 0.75f);
		// Gives the logo an inset with zero height and its origin at the anchor, unlike the
		// centred 120x60 of other buttons.
		logo.pixelInset = new Rect(0, 0, 20, 0);
		Add<ARC>(logo);
		Add<GUIPixToPer>(logo).texture = true;
		Add<LanguageTexture>(logo).versionTab = new[] { new LanguageTexture.version { language = "pl", texture = Tex("Logo_pl") } };
		GameObject birds = Obj("Birds", 0, 0);
		birds.AddComponent<AudioSource>().clip = Clip("birds");
		birds.AddComponent<AudioOnOff>();
	}

	static GameObject SettingsPanel()
	{
		GameObject panel = Obj("SettingsPanel", 0, 0);
		// Age1, Age2 and Age3 land at x 0.3, 0.5 and 0.7.
		BtnAge[] ages = Enumerable.Range(1, 3).Select(age => Add<BtnAge>(Button("Age" + age, 0.1f + 0.2f * age, 0.8f, panel))).ToArray();
		for (int i = 0; i < ages.Length; i++)
		{
			ages[i].ageRange = i + 1;
			ages[i].btnSelected = Tex("btnSelected");
			// Each age button lists the other two, so Age2's btnTab is {Age1, Age3}.
			ages[i].btnTab = ages.Where(other => other != ages[i]).ToArray();
		}
		Add<BtnLanguage>(Button("LanguageEn", 0.25f, 0.2f, panel)).language = "en";
		Add<BtnLanguage>(Button("LanguagePl", 0.4f, 0.2f, panel)).language = "pl";
		// Collects over the panel's whole hierarchy, which at this point holds just the two
		// language buttons.
		foreach (BtnLanguage language in panel.transform.GetComponentsInChildren<BtnLanguage>())
			language.btnActive = Tex("btnActive");
		Add<BtnSound>(Button("Sound", 0.6f, 0.2f, panel)).music = false;
		Add<BtnSound>(Button("MusicSwitch", 0.75f, 0.2f, panel)).music = true;
		foreach (BtnSound sound in panel.transform.GetComponentsInChildren<BtnSound>())
			sound.btnOff = Tex("btnOff");
		// The reference points at the prefab root; Clone remaps references inside the copied
		// hierarchy, so each copy's Close destroys its own copy.
		Add<BtnDestroy>(Button("Close", 0.1f, 0.9f, panel)).destroyObj = panel;
		// Removes the panel and all its children from the scene in one call.
		return Engine.Prefab(panel);
	}

	static GameObject HelpPanel()
	{
		GameObject panel = Obj("HelpPanel", 0, 0);
		GUIText text = Label("HelpText", 0.5f, 0.5f, panel, "Tap to jump, tap down to drop.");
		Add<LanguageText>(text).versionTab = new[] { new LanguageText.version { language = "pl", text = "Dotknij, aby skoczyć." } };
		BtnDestroy close = Add<BtnDestroy>(Button("CloseHelp", 0.9f, 0.9f, panel));
		close.destroyObj = panel;
		close.pauseBtnOff = true;
		return Engine.Prefab(panel);
	}

	static void Loading()
	{
		Loading loading = Obj("Loading", 0, 0).AddComponent<Loading>();
		loading.delayLoad = 1;
		// Both screens are children of the Loading object and share the centre of the screen.
		loading.screenMobile = Button("ScreenMobile", 0.5f, 0.5f, loading.gameObject).gameObject;
		loading.screenOther = Button("ScreenOther", 0.5f, 0.5f, loading.gameObject).gameObject;
	}

	static void Missions()
	{
		// The same tagged coin display is built in Missions and Gallery.
		Data("InAllGold", 0.1f, 0.9f, null, d => d.allGold = true, "", "", "InAllGold");
		for (int level = 1; level <= 3; level++)
		{
			GUITexture tile = Button("Mission" + level, 0.25f * level, 0.5f);
			BtnMission mission = Add<BtnMission>(tile);
			mission.IDLevel = level;
			mission.IDMissions = 1;
			// Prices are 0, 50 and 100 for levels 1, 2 and 3.
			mission.price = 50 * (level - 1);
			mission.load = "Arena";
			mission.InLevelBuy = Tex("InLevelBuy");
			mission.InLevelMoreCoins = Tex("InLevelMoreCoins");
			mission.InLevelUnlocked = Tex("InLevelUnlocked");
			// The icon and texts are children of their tile, but at world positions beside it, the
			// ID over the tile and the price below.
			mission.InLevelSuccesIco = Obj("SuccessIco" + level, 0.25f * level, 0.6f, tile.gameObject);
			mission.IDText = Label("ID" + level, 0.25f * level, 0.5f, tile.gameObject);
			mission.priceText = Label("Price" + level, 0.25f * level, 0.4f, tile.gameObject);
			mission.clipBlocked = Clip("clipBlocked");
			mission.clipBuy = Clip("clipBuy");
			mission.versionTab = new[] { new BtnMission.version { language = "pl", InLevelMoreCoins = Tex("InLevelMoreCoins_pl") } };
		}
		Add<BtnLoad>(Button("Back", 0.1f, 0.1f)).load = "Menu";
	}

	static void Gallery()
	{
		Data("InAllGold", 0.1f, 0.9f, null, d => d.allGold = true, "", "", "InAllGold");
		GameObject box = Obj("CardBox", 0, 0);
		GalleryCardBox cardBox = box.AddComponent<GalleryCardBox>();
		cardBox.boxPhoto = Button("Photo", 0.3f, 0.5f, box);
		cardBox.boxName = Label("Name", 0.6f, 0.7f, box);
		cardBox.boxText = Label("Text", 0.6f, 0.5f, box);
		BtnDestroy close = Add<BtnDestroy>(Button("CloseBox", 0.9f, 0.9f, box));
		close.destroyObj = box;
		close.pauseBtnOff = true;
		Engine.Prefab(box);
		BtnGalleryCard next = null;
		// Counting down lets each card link to the one built before it: Card3 gets null, Card2
		// gets Card3 and Card1 gets Card2.
		for (int id = 3; id >= 1; id--)
		{
			GUITexture tile = Button("Card" + id, 0.25f * id, 0.5f);
			BtnGalleryCard card = Add<BtnGalleryCard>(tile);
			card.IDCard = id;
			// Prices are 10, 20 and 30 for cards 1, 2 and 3.
			card.price = 10 * id;
			card.InCardBuy = Tex("InCardBuy");
			card.InCardMoreCoins = Tex("InCardMoreCoins");
			card.InCardUnlocked = Tex("InCardUnlocked");
			card.priceText = Label("CardPrice" + id, 0.25f * id, 0.4f, tile.gameObject);
			// Only r and a are set to 1; the other channels keep their default.
			card.MoreCoinsColor = new Color { r = 1, a = 1 };
			card.cardBox = box;
			card.cardBoxPhoto = Tex("cardBoxPhoto" + id);
			card.cardBoxName = "Animal " + id;
			card.cardBoxText = "Lives in the forest.<br>Eats\n berries.";
			card.nextCard = next;
			card.clipBlocked = Clip("clipBlocked");
			card.clipBuy = Clip("clipBuy");
			card.versionTab = new[] { new BtnGalleryCard.version { language = "pl", InCardBuy = Tex("InCardBuy_pl"), InCardMoreCoins = Tex("InCardMoreCoins_pl"), cardBoxName = "Zwierzę " + id, cardBoxText = "Żyje w lesie.<br>Je jagody." } };
			next = card;
		}
		Add<BtnLoad>(Button("Back", 0.1f, 0.1f)).load = "Menu";
	}

	static void Arena()
	{
		// The camera starts at y 1, level with the runner and the start marker.
		GameObject camera = Obj("Camera", 0, 1, null, "MainCamera");
		camera.AddComponent<Camera>();
		CameraFollow follow = camera.AddComponent<CameraFollow>();
		GameObject arena = Obj("Arena", 0, 0, null, "ArenaControl");
		ArenaControl control = arena.AddComponent<ArenaControl>();
		control.bgTab = new[] { Background("Sky", 0.9f), Background("Hills", 0.5f) };
		control.camera = camera.transform;
		control.playerTab = new[] { Runner() };
		control.start = Obj("Start", 0, 1, arena).transform;
		// A 1x1 trigger at the origin tagged Gold_1, out of the scene, used as the copy source for
		// the gold row.
		GameObject gold = Engine.Prefab(Box("Gold", 0, 0, null, "Gold_1", true));
		GameObject splash = Splash();
		// Builds 3 levels times 3 ages, which is 9 separate prefabs such as Level2_age3;
		// levels[n-1].level[age-1] holds Level n, age age.
		control.levels = Enumerable.Range(1, 3).Select(n => new ArenaControl.levelTab { level = Ages(age => Level(n, age, gold, splash)) }).ToArray();
		control.levelsMix = new[] { 1, 3 };
		// Transitions follow the same layout, 2 by 3.
		control.transitions = Enumerable.Range(1, 2).Select(n => new ArenaControl.levelTab { level = Ages(age => Transition(n, age)) }).ToArray();
		control.disReturn = LevelLength;
		control.meta = Obj("Meta", LevelLength, 1, arena);
		control.successClip = Clip("successClip");
		control.defeatClip = Clip("defeatClip");
		control.objResult = Result();
		Box("NextLevel", LevelLength, 1, arena, "Untagged", true).AddComponent<NextLevel>();
		// A trigger five units before the end of the level.
		Box("TransitionGen", LevelLength - 5, 1, arena, "Untagged", true).AddComponent<TransitionGen>();
		Hud(follow);
	}

	static GameObject[] Ages(Func<int, GameObject> build)
	{
		// Hands the builder ages 1, 2 and 3 in that order.
		return Enumerable.Range(1, 3).Select(build).ToArray();
	}

	static Transform Background(string name, float factor)
	{
		GameObject layer = Obj(name, 0, 0);
		layer.AddComponent<SpriteRenderer>();
		layer.AddComponent<BackgroundParallax>().factor = factor;
		return layer.transform;
	}

	static GameObject Runner()
	{
		// A 1x1 solid box at y 1, so its bottom at 0.5 rests on the ground box's top.
		GameObject runner = Box("Player", 0, 1, null, "Player");
		PlayerControl player = runner.AddComponent<PlayerControl>();
		runner.AddComponent<Rigidbody2D>().fixedAngle = true;
		runner.AddComponent<AudioSource>().clip = Clip("run");
		runner.AddComponent<Animator>();
		runner.AddComponent<SpriteRenderer>();
		player.maxSpeed = 5;
		player.jumpForce = 400;
		player.downForce = 300;
		player.colTopForceX = -100;
		player.colTopForceY = 100;
		player.colTopTorque = 10;
		player.colBottomForceX = -100;
		player.colBottomForceY = 300;
		player.colBottomTorque = -10;
		// Placed at world y 0.45. With radius 0.2 the check covers 0.25 to 0.65, across the
		// ground's top at 0.5.
		player.groundCheck = Obj("GroundCheck", 0, 0.45f, runner).transform;
		player.groundRadius = 0.2f;
		// 1 << 12 = 4096, the mask bit for GroundLayer.
		player.whatIsGround = 1 << GroundLayer;
		player.jumpClip = Clips("jumpClip", 2);
		player.downClip = Clips("downClip", 2);
		player.downTime = new[] { 0.2f, 0.6f };
		player.collisionClip = Clips("collisionClip", 3);
		player.addGoldClip = Clip("addGoldClip");
		// A trigger 1.5 above the runner's centre, moving with it as its child.
		Box("GroundSwitch", 0, 2.5f, runner, "Untagged", true).AddComponent<GroundSwitch>();
		return Engine.Prefab(runner);
	}

	static GameObject Ground(string name, float x, float y, GameObject parent, float width, string tag = "Ground")
	{
		// A solid box of height 1, put on the ground layer after it is built.
		GameObject ground = Box(name, x, y, parent, tag, false, width);
		ground.layer = GroundLayer;
		return ground;
	}

	/// <summary>
	/// Ground along the level, a Point every unit, gold of each kind, a row of gold, a platform to
	/// drop through, a stone and an animal with their releases, water, an abyss and a cleaner below.
	/// </summary>
	static GameObject Level(int n, int age, GameObject gold, GameObject splash)
	{
		GameObject level = Obj("Level" + n + "_age" + age, 0, 0);
		// Spans x 0 to 23; the second piece spans 25 to 30, leaving a gap from 23 to 25.
		Ground("Ground", 11.5f, 0, level, 23);
		Ground("Ground", 27.5f, 0, level, 5);
		// One trigger Point per whole unit from 1 to 29 at the runner's height; the host reports
		// each one once as the runner passes it.
		for (int x = 1; x < LevelLength; x++)
			Box("Point", x, 1, level, "Point", true);
		// Gold_1 to Gold_4 stand at x 4 to 7, each with its own tag so each can be found by
		// FindWithTag.
		for (int g = 1; g <= 4; g++)
			Box("Gold_" + g, 3 + g, 1.5f, level, "Gold_" + g, true);
		ArrayGen row = Obj("GoldRow", 8, 2.5f, level).AddComponent<ArrayGen>();
		row.CopyObj = gold;
		row.number = 3;
		// Spans x 10 to 14 at height 3 on the ground layer, but tagged GroundV rather than Ground.
		Ground("Platform", 12, 3, level, 4, "GroundV");
		Water water = Box("Water", 14, 0, level, "Untagged", true).AddComponent<Water>();
		water.splash = splash;
		Release stoneRelease = Box("StoneRelease", 15, 1, level, "Untagged", true).AddComponent<Release>();
		// With gravityScale 0 the stone keeps its height; its release trigger is five units before
		// it.
		GameObject stoneBody = Box("Stone", 20, 1, level, "Stone");
		stoneBody.AddComponent<Rigidbody2D>().gravityScale = 0;
		stoneBody.AddComponent<AudioSource>().clip = Clip("stone");
		Stone stone = stoneBody.AddComponent<Stone>();
		stone.release = stoneRelease;
		stone.forceX = -20;
		Release deerRelease = Box("DeerRelease", 22, 1, level, "Untagged", true).AddComponent<Release>();
		GameObject deerBody = Box("Deer", 27, 1, level, "Deer");
		deerBody.AddComponent<Rigidbody2D>();
		deerBody.AddComponent<AudioSource>().clip = Clip("deer");
		Animal deer = deerBody.AddComponent<Animal>();
		deer.anim = deerBody.AddComponent<Animator>();
		deer.release = deerRelease;
		deer.forceX = -3;
		// Sits in the gap between the ground pieces, 2 wide, centred at x 24.
		Box("Abyss", 24, -2, level, "Abyss", false, 2);
		// Centred at 15 and 30 wide, so it lies under the whole level from 0 to 30.
		Box("Cleaner", LevelLength / 2, -10, level, "Untagged", false, LevelLength).AddComponent<Cleaner>();
		return Engine.Prefab(level);
	}

	static GameObject Transition(int n, int age)
	{
		GameObject transition = Obj("Transition" + n + "_age" + age, 0, 0);
		// Spans x 30 to 34, starting where the level ends.
		Ground("Bridge", LevelLength + 2, 0, transition, 4);
		return Engine.Prefab(transition);
	}

	static GameObject Splash()
	{
		GameObject splash = Obj("Splash", 0, 0);
		splash.AddComponent<ParticleSystem>();
		splash.AddComponent<Renderer>();
		SetParticleSortingLayer sorting = splash.AddComponent<SetParticleSortingLayer>();
		sorting.sortingLayerName = "Front";
		sorting.sortingLayerOrder = 5;
		return Engine.Prefab(splash);
	}

	static GameObject Result()
	{
		GameObject result = Obj("Result", 0, 0);
		GUIResult screen = result.AddComponent<GUIResult>();
		// Only the button's object is handed over, not the BtnActive script.
		screen.btnPlayAgain = Add<BtnActive>(Button("PlayAgain", 0.3f, 0.2f, result)).gameObject;
		BtnLoad next = Add<BtnLoad>(Button("Next", 0.7f, 0.2f, result));
		next.load = "Missions";
		screen.btnNext = next.gameObject;
		Add<BtnLoad>(Button("ResultMenu", 0.5f, 0.2f, result)).load = "Menu";
		// The host reads this texture's name to report the outcome of a run.
		screen.infoField = Button("Info", 0.5f, 0.8f, result);
		screen.infoBestScore = Tex("infoBestScore");
		screen.infoSucces = Tex("infoSucces");
		screen.infoFailed = Tex("infoFailed");
		screen.hero = Button("Hero", 0.8f, 0.5f, result);
		screen.heroSad = Tex("heroSad");
		screen.versionTab = new[] { new GUIResult.version { language = "pl", infoBestScore = Tex("infoBestScore_pl"), infoSucces = Tex("infoSucces_pl"), infoFailed = Tex("infoFailed_pl") } };
		// Each line's lambda selects one value to show: distance, gold, score or top score.
		Data("LastDistance", 0.3f, 0.6f, result, d => d.lastDistance = true, "m", "m");
		Data("LastGold", 0.3f, 0.5f, result, d => d.lastGold = true, "coins", "monet");
		Data("LastScore", 0.3f, 0.4f, result, d => d.lastScore = true, "points", "punktów");
		Data("TopScore", 0.6f, 0.4f, result, d => d.topScore = true, "points", "punktów");
		return Engine.Prefab(result);
	}

	/// <summary>
	/// The buttons come before GUIControl, so that their PauseBtn sees a tap before GUIControl
	/// moves the panel away.
	/// </summary>
	static void Hud(CameraFollow follow)
	{
		GameObject hud = Obj("HUD", 0, 0);
		GUITexture jump = Button("Jump", 0.85f, 0.15f, hud);
		GUITexture down = Button("Down", 0.15f, 0.15f, hud);
		GUITexture pause = Button("Pause", 0.9f, 0.9f, hud);
		Add<PauseBtn>(pause).pause = true;
		GameObject pausePanel = Obj("PausePanel", 0, 0);
		GUITexture resume = Button("Resume", 0.5f, 0.5f, pausePanel);
		Add<PauseBtn>(resume).pause = false;
		GUITexture resumeKey = Button("ResumeKey", 0.5f, 0.5f, pausePanel);
		BtnLoad menu = Add<BtnLoad>(Button("PauseMenu", 0.5f, 0.3f, pausePanel));
		menu.load = "Menu";
		menu.loading = true;
		menu.pauseOff = true;
		GameObject gui = Obj("GUI", 0, 0, null, "GUIControl");
		// Reparenting after the fact keeps each object's world position, so the HUD layout built
		// above is unchanged.
		hud.transform.parent = gui.transform;
		pausePanel.transform.parent = gui.transform;
		GUIControl control = gui.AddComponent<GUIControl>();
		control.cameraFollow = follow;
		control.GUIArena = hud;
		control.GUIPause = pausePanel;
		control.btnJump = jump;
		control.btnDown = down;
		control.btnPause = pause;
		control.btnResume = resume;
		control.btnResumeKey = resumeKey;
		// Starts at 0 m; the host reads it by name during the run.
		control.distance = Label("Distance", 0.1f, 0.9f, hud, "0 m");
		control.gold = Label("GoldCount", 0.3f, 0.9f, hud, "0");
	}
}
