using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Play
{
	// The game's two scenes, as Unity built them from the scene files: the objects, their scripts
	// and the references between the scripts. What the scene files held beyond that (art, layout)
	// the engine fills with blank placeholders.
	public static class Scenes
	{
		static readonly List<GameObject> built = new List<GameObject>();

		// Points the connection check at the given address and registers both scenes.
		public static void Register(string pingAddress)
		{
			Loads.AlterPing = pingAddress;
			Loads.AlterPingMain = pingAddress;
			Engine.RegisterScene(0, Loading);
			Engine.RegisterScene(1, MenuAndGame);
		}

		// Scene 0: the loading screen. Loads keeps itself, PreItemLoad and the ad listener into scene 1.
		static void Loading()
		{
			LoadGame load = Add("LoadGame", typeof(LoadGame)).GetComponent<LoadGame>();
			load.TipsToChoseFrom = (string[])typeof(LoadGame).GetField("TipsText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(load);
			load.CantLoadP = Off(Add("Panel NotSupported"));
			GameObject loads = Add("Loads", typeof(Loads));
			Add("PreItemLoad", typeof(AndroidBuy), typeof(StoreKitEL)).transform.parent = loads.transform;
			Add("PlayScapeADLIS", typeof(PlayScapeADLIS)).transform.parent = loads.transform;
			Add("CirclyStart", typeof(CirclyStart));
			Wire();
		}

		// The menus' panels, off until GUIMaster opens them: each script lies in the panel of that name.
		static readonly Dictionary<Type, string> Panels = new Dictionary<Type, string> {
			[typeof(RankUpMenu)] = "GameRankUp", [typeof(RateScript)] = "RatePanel", [typeof(FriendMission)] = "AdventurePanel",
			[typeof(PanelSelecedChar)] = "SheepPanel", [typeof(DragSelection)] = "SheepPanel",
			[typeof(PanelSelecedTest)] = "WagonPanel", [typeof(DragSelectionTrain)] = "WagonPanel",
			[typeof(EndTimerNormal)] = "GameOverTimer", [typeof(EndTimerBar)] = "GameOverTimerNoReSupply" };

		// Scene 1: the main menu and the game in one scene.
		static void MenuAndGame()
		{
			Add("GameCentral", typeof(GameMemory), typeof(Placement));
			Add("Camera", typeof(GUIMaster), typeof(UICamera));
			GameObject holder = Add("WagonHolder", typeof(Movement));
			Off(Add("PiggyBankPanel", typeof(BreakPig)));
			// GUIMaster's menu panels, the pop-ups that the back key closes and the round's screens: off until it opens them.
			foreach (string p in new[] { "ShopPanel", "StorePanel", "FriendsPanel", "OptionsPanel", "DailyPanel", "FreeGoldPanel",
				"BreifingPanel", "QuitGamePanel", "PurchaseTimer", "EyeBlasterFaceboo", "EyeBlasterGameCenter", "EyeBlasterOffer",
				"EyeBlasterGooglePlaySignIn", "SheepCongratzObj", "GarageCongratzObj", "AboutUsPanel", "LanguagesPanel", "BaconProgressPanel",
				"InGameHolder", "InGameHUD", "GameOver", "GameDailyWon", "GameDailyFailed",
				"GameOptions", "PanelStockPower", "PanelStockZapper", "AndroidAchievements", "AndroidHighScore" })
				Off(Add(p));
			// The stage-clear screens, each with the StageClearReset that closes it (GUINGUIGAME's SCR and SCPR).
			foreach (string p in new[] { "GameStageClear", "GameStageClearPerfect" })
				Off(Add(p, typeof(StageClearReset))).GetComponent<StageClearReset>().isPerfect = p.EndsWith("Perfect");
			// The tutorial's steps and pop-ups (Tutorial's G..) and the talking sheep, off until they are shown.
			foreach (string g in "G1 G2 G3 G4 G5 G6 G7 G9 G9k5 G10 BG StepsObj SheepHolder".Split(' '))
				Off(Add(g));
			foreach (Type t in new[] { typeof(SoundMusic), typeof(Music), typeof(Prices), typeof(Missionsets), typeof(ToppleBar),
				typeof(Tutorial), typeof(MenuChar), typeof(WagonChosen), typeof(PopUpNumberSystem), typeof(DailyTimer),
				typeof(CheckingBlocks), typeof(TalkingSheep), typeof(Notifications), typeof(FBListener), typeof(FriendsScript),
				typeof(RankUpMenu), typeof(RateScript), typeof(PanelSelecedChar), typeof(PanelSelecedTest),
				typeof(DragSelection), typeof(DragSelectionTrain), typeof(EndTimerBar), typeof(EndTimerNormal),
				typeof(FriendMission), typeof(ShootRelease), typeof(CountEndGold),
				typeof(CountEndScore), typeof(CurrentMoney), typeof(CoolDownPiggy), typeof(TimeDisplay),
				typeof(TutorialMeterLabel), typeof(SliderSensValue), typeof(CharacterSelect), typeof(CritterSystem),
				typeof(TrackPlacement), typeof(NinjaStarPerk), typeof(CowMasterList) })
				Add(t.Name, t).transform.parent = Panels.TryGetValue(t, out string panel) ? (built.Find(o => o.name == panel) ?? Off(Add(panel))).transform : null;
			// Prefabs (copied by the scripts, never woken themselves) lie in a switched-off holder: the five
			// vehicles of WagonChosen, and the daily puzzles that Resources.Load finds. The WagonHolder holds a
			// copy of the first vehicle.
			Transform prefabs = Off(Add("Prefabs")).transform;
			for (int i = 1; i <= 5; i++)
				Add("Wagon" + i, typeof(Wagon)).transform.parent = prefabs;
			for (int d = 1; d <= 31; d++)
				Engine.RegisterResource("Special/[Special]" + d, Blocks(Make("[Special]" + d, prefabs, typeof(DailyModuleInfo))));
			Add("CurWag", typeof(Wagon)).transform.parent = holder.transform;
			Add("GoldParticleSystem", typeof(ParticleSystem));
			Wire();
			SceneValues();
			// NGUI's option toggles report their state once as they start; GUIMaster's "WorkAround" flags pass over that report.
			foreach (string m in new[] { "ToggleMusic", "ToggleMusicInGame", "TogglePush", "ToggleEveryplay" })
				Named("Camera").SendMessage(m);
		}

		// The values the scene file held that the scripts read. "chosen": the code holds no value for it.
		static readonly (Type, (string, object)[])[] Values = {
			(typeof(Prices), new (string, object)[] { ("CowUP", new[] { 500, 2000, 5000, 10000, 25000, 50000 }),	// GUINGUIMENU.CowUP
				("skipmissioncost", 500),	// the skip price that the end screen shows: 500 * rank * stars
				("GoldPerRound", 50), ("DriveOverGold", 5), ("CowGoldStart", 10), ("CowGoldPerLevel", 5),	// chosen, as all the rest
				("zappercost", 500), ("powercost", 500), ("ammocost", 250), ("pigcost", 1000),
				("TrainCost", 5000), ("CarCost", 10000), ("TankCost", 20000), ("GirlSheepCost", 2500), ("CupCakeSheep", 5000),
				("ConstructSheepCost", 7500), ("VikingSheep", 10000), ("WoolskySheep", 15000) }),
			(typeof(PiggyBank), new (string, object)[] { ("ChanceOfGold", 60f), ("ChanceOfItem", 30f), ("ChanceOfToken", 10f),	// chosen (%)
				("CTinyGoldPile", 40f), ("CSmallGoldPile", 30f), ("CMediumGoldPile", 15f), ("CLargeGoldPile", 10f), ("CVLargeGoldPile", 5f),
				("CPirateHat", 33f), ("CLadyHat", 33f), ("CSoldierHat", 34f), ("CZapper", 40f), ("CAmmoCrate", 30f), ("CPowerShot", 30f),
				("TinyGoldAmount", new[] { 50, 100 }), ("SmallGoldAmount", new[] { 100, 250 }), ("MediumGoldAmount", new[] { 250, 500 }),
				("LargeGoldAmount", new[] { 500, 1000 }), ("VLargeGoldAmount", new[] { 1000, 2000 }) }),
			(typeof(DailyModuleInfo), new (string, object)[] { ("BallAmount", 3) }),	// chosen, as the 31 daily puzzles
			(typeof(Wagon), new (string, object)[] { ("StartingShots", 4),		// the tutorial's shots (GUIMaster.StartGame)
				("YMIN", -16f), ("YMAX", 0f) }),						// Wagon.cs: "standard is at -16", and 0
			(typeof(PanelSelecedChar), new (string, object)[] { ("CharNames", new[] { "Fluffy", "Daisy", "Cupcake", "Lampton", "Woolzky",
				"Thunderfluff", "Lady Dufflewool", "Mcfluff", "Blackhat Billy", "Abralamb", "Shadowhoof" }.Select(s => "Items/Characters/Sheep " + s).ToArray()) }),
			(typeof(PanelSelecedTest), new (string, object)[] { ("WagonNames", new[] { "Old Lucky", "Farmland Express", "Red Bandit",
				"Blockhunter", "Juggernaut" }.Select(s => "Items/Vehicles/" + s).ToArray()) }),	// the terms of their OnClickW..D
			(typeof(DragSelection), new (string, object)[] { ("indexes", new[] { 437f, 399f, 356.5f, 317f, 275.5f, 237.5f, 199f, 157f, 120.5f, 485f, 523.5f }) }),
			(typeof(TrackPlacement), new (string, object)[] { ("ChanceToSpawn", 25f) }),	// chosen (%)
			(typeof(DragSelectionTrain), new (string, object)[] { ("indexes", new[] { 439.5f, 407.5f, 354.5f, 313.5f, 477.5f }) }),	// their SPtween targets
			(typeof(Missionsets), typeof(Missionsets).GetFields().Where(f => f.FieldType == typeof(string)).Select(f => (f.Name, (object)("Missions/" + f.Name)))	// chosen: the
				.Concat(new[] { 14, 28, 35, 37 }.Select((n, l) => ("MissionsLeague" + (l + 1), (object)League(n)))).ToArray()) };	// texts' terms; the leagues, as long as populate reads

		// The leagues' missions (chosen): type, amount, stars, increment each time it comes again; a league has the first n.
		const string Missions = "MetalToppled 10 1 5, WoodToppled 20 1 10, RoundsCompleted 3 1 1, BlocksToppled 30 1 10, GoldCollected 200 1 100, "
			+ "PointsScored 1 1 0, ShotsFired 20 1 10, WoodTopple1Run 15 1 5, MetalTopple1Run 5 1 2, BlocksTopple1Run 20 2 5, CowsShot 3 1 2, "
			+ "SkipMission 1 1 0, CashCowUpgrade 1 2 0, CharacterBuy 1 2 0, GoldUsed 500 1 250, MetalAwayUsed 2 1 1, BallPouchUsed 1 1 1, "
			+ "PowerShotUsed 2 1 1, AmountDriven 100 1 50, CashCowShot 3 1 2, RockCowShot 3 1 2, BombCowShot 3 1 2, PigShot 1 2 1, SheepShot 1 1 0, "
			+ "LampShot 1 1 0, RockCowUpgrade 1 2 0, BombCowUpgrade 1 2 0, FacebookUsed 1 2 0, CowsShot1Run 2 1 1, CashCow1Run 1 1 1, "
			+ "RockCow1Run 1 1 1, BombCow1Run 1 1 1, DriveOver1Run 2 2 1, OneShotWin 1 2 0, PickUpALL 5 1 2, TractorHit 1 1 0, BuyWagon 1 2 0";

		static List<Missionsets.MissionStat> League(int n) => Missions.Split(", ").Take(n).Select(m => m.Split(' ')).Select(w => new Missionsets.MissionStat {
			Mis = Enum.Parse<Missionsets.MissionTypes>(w[0]), AmountNeeded = int.Parse(w[1]), StarsGiven = int.Parse(w[2]), Increment = int.Parse(w[3]), MaxLevel = 5 }).ToList();

		// The arrays' entries (script, field, count): as many as the code's indexes reach, except those marked chosen.
		static readonly (Type, string, int)[] Entries = {
			(typeof(MenuChar), "Chars", 11), (typeof(PanelSelecedChar), "PerkToShow", 11), (typeof(PanelSelecedChar), "flysets", 11),
			(typeof(FriendMissionFriend), "Sheeps", 11), (typeof(GUIMaster), "SheepsToShowEndGame", 11),
			(typeof(PanelSelecedTest), "WagonToShow", 5), (typeof(PanelSelecedTest), "WagonToShowCharHolder", 5),
			(typeof(PanelSelecedTest), "flysets", 5), (typeof(PanelSelecedTest), "WagonPanels", 5), (typeof(GUIMaster), "WagonsToShowEndGame", 5),
			(typeof(GUIMaster), "DailyDayLabels", 5), (typeof(GUIMaster), "DailyDaySprites", 5), (typeof(GUIMaster), "DailyFlywing", 5),
			(typeof(RankUpMenu), "Rewards", 23), (typeof(FriendMission), "Rewards", 23), (typeof(BreakPig), "PSystems", 2),
			(typeof(TweenScaleDif), "Scales", 2), (typeof(TweenAlphaDif), "Alphas", 2), (typeof(TweenPositionDif), "positions", 2),
			(typeof(Placement), "MaterialChoices", 2), (typeof(PopUpNumberSystem), "FloatingNumberObjs", 10),
			(typeof(PopUpNumberSystem), "FloatingGNumberObjs", 5),
			(typeof(Movement), "CrossHairs", 1), (typeof(CritterSystem), "Sheep", 3), (typeof(StageClearReset), "TPS", 1),	// chosen
			(typeof(StageClearReset), "TSS", 1), (typeof(SheepAliveAnim), "AnimList", 1) };		// chosen, as SoundMusic's shots (1)

		// Entries that the scripts copy (prefabs): the sheep, and the stages of Placement.ChooseModule (FillObjects
		// and ItemsToSpawn.. chosen).
		static readonly (Type, string, int)[] PrefabEntries = {
			(typeof(CharacterSelect), "Characters", 11), (typeof(Placement), "TutorialModules", 2), (typeof(Placement), "ScriptedLevels", 15),
			(typeof(Placement), "FillObjects", 1), (typeof(Placement), "ItemsToSpawnEasy", 1), (typeof(Placement), "ItemsToSpawnMed", 1),
			(typeof(Placement), "ItemsToSpawnHard", 1) };

		// The parts that fields hold, then the tables above.
		static void SceneValues()
		{
			Part(typeof(Wagon), "MYCAM", typeof(Camera), typeof(AudioListener), typeof(Animation));
			Set(typeof(Movement), "MainCam", Named("CurWag").GetComponent<Wagon>().MYCAM);
			foreach (Component w in Of(typeof(Wagon)))		// each vehicle's plow: a trigger that meets what the vehicle drives over
				Make("Plow", w.transform, typeof(TrainPlow), typeof(BoxCollider)).GetComponent<BoxCollider>().isTrigger = true;
			for (int w = 1; w <= 4; w++)
				Part(typeof(Wagon), "Wheel" + w, typeof(Animation));
			Part(typeof(FriendMission), "SelfSheep", typeof(FriendMissionFriend));
			Part(typeof(RankUpMenu), "SheepMoveAnim", typeof(Animation));		// its clip times the rank's reward
			Part(typeof(GUIMaster), "UseZapperIcon", typeof(TweenScaleDif));
			Part(typeof(GUIMaster), "UsePowerShotIcon", typeof(TweenScaleDif));
			Part(typeof(GUIMaster), "GameSlider", typeof(UISlider));		// the options' one sensitivity slider, which SliderSensValue reads
			Set(typeof(SliderSensValue), "SensSlider", Named("GameSlider").GetComponent<UISlider>());
			Part(typeof(BreakPig), "PigChances", typeof(PiggyBank));
			Named("PigChances").transform.parent = Named("Prefabs").transform;		// a prefab
			foreach (string b in new[] { "Ball", "PowerBall" })		// the shots: prefabs tagged as the cows' scripts read, cleared by ProjActivation.DeleteBalls
			{
				Part(typeof(Movement), b, typeof(ProjActivation));
				Named(b).tag = "Proj";
				Named(b).transform.parent = Named("Prefabs").transform;
			}
			// The sheep and garage lists move on their springs, which their panels' arrows aim.
			Set(typeof(PanelSelecedChar), "SPtween", Named("DragSelection").AddComponent<SpringPanel>());
			Set(typeof(PanelSelecedTest), "SPtween", Named("DragSelectionTrain").AddComponent<SpringPanel>());
			Part(typeof(RateScript), "RatePanel");		// the stars, which the feedback choice replaces inside the rating panel
			Fill(typeof(PanelSelecedChar), "SheepToShow", 11, holds: typeof(SheepAliveAnim));
			foreach (var (t, f, n) in Entries)
				Fill(t, f, n);
			foreach (string v in new[] { "Wagon", "Tank", "Train", "Car", "Jugga" })
				foreach (string f in new[] { v + "Shoot", v + "PowShoot" })
					Fill(typeof(SoundMusic), f, 1);
			Fill(typeof(PopUpNumberSystem), "FloatNumbers", 10, "FloatingNumberObjs");
			Fill(typeof(PopUpNumberSystem), "FloatGNumbers", 5, "FloatingGNumberObjs");
			Set(typeof(FloatingText), "MyMovement", Named("WagonHolder").GetComponent<Movement>());
			foreach (var (t, f, n) in PrefabEntries)
				Prefabs(t, f, n);
			Placement placement = Named("GameCentral").GetComponent<Placement>();
			foreach (string f in new[] { "TutorialModules", "ScriptedLevels", "ItemsToSpawnEasy", "ItemsToSpawnMed", "ItemsToSpawnHard" })
				foreach (GameObject stage in (IEnumerable<GameObject>)typeof(Placement).GetField(f).GetValue(placement))
					Spawner(Blocks(stage), CowSpawner.CowType.DefaultCow, 2);
			foreach (GameObject stage in placement.ScriptedLevels.Skip(2))	// from the third on, a metal block (chosen)
				stage.transform.Find("Block 5").GetComponent<goalCubeD>().ChooseMaterial = goalCubeD.MaterialChoices.Metal;
			Cows(placement);
			// The pickups that TrackPlacement drops beside the track (chosen): a gold pile, and the power shot that Spawn
			// reads second; they keep away from the vehicle's place.
			Set(typeof(TrackPlacement), "itemsToSpawn", new[] { PickUp.ItemsToPickup.goldpile, PickUp.ItemsToPickup.powershot }.Select(i => {
				GameObject g = Make(i.ToString(), Named("Prefabs").transform, typeof(PickUp), typeof(BoxCollider));
				g.GetComponent<PickUp>().ItemPickedUp = i;
				return g; }).ToArray());
			Part(typeof(TrackPlacement), "TrainPOS");
			Named("TrainPOS").transform.position = new Vector3(0, 0, -40);
			foreach (GameObject fill in placement.FillObjects)
				Block(fill).tag = "Fill";
			foreach (var (t, values) in Values)
				foreach (var (f, v) in values)
					Set(t, f, v);
		}

		// The cows that CowSpawner.SetCow copies from CowMasterList (rocket cow, piggy, bomb cow, cow), with the parts their
		// scripts read, tagged "Cow" where a shot meets them. Each stage holds a cow's spawner; the fourth scripted stage a
		// piggy's, the others' spawners add a cow or, when PigChance says so, a piggy (chosen).
		static void Cows(Placement p)
		{
			Transform prefabs = Named("Prefabs").transform;
			GameObject rocket = Make("RocketCow", prefabs, typeof(RocketCowHolder)), pig = Make("PiggyBank", prefabs, typeof(PiggyBank), typeof(Rigidbody), typeof(BoxCollider)),
				bomb = Make("BombCow", prefabs, typeof(Bomb), typeof(BoxCollider)), cow = Make("DefaultCow", prefabs, typeof(CowDHolder));
			Part(typeof(RocketCowHolder), "RC", typeof(Rocket), typeof(Rigidbody), typeof(BoxCollider));
			Set(typeof(RocketCowHolder), "RCS", Named("RC").GetComponent<Rocket>());
			Part(typeof(Rocket), "Board");
			Part(typeof(Rocket), "ThisRocketBomb", typeof(ExplodeScript));
			Part(typeof(Bomb), "Cow", typeof(BoxCollider));
			cow.GetComponent<CowDHolder>().ChildCow = Make("Cow", cow.transform, typeof(CowAnimation), typeof(Rigidbody), typeof(BoxCollider));
			pig.GetComponent<PiggyBank>().PiggyBomb = Make("PiggyBomb", pig.transform, typeof(ExplodeScript)).GetComponent<ExplodeScript>();
			foreach (GameObject c in new[] { Named("RC"), pig, bomb, cow.GetComponent<CowDHolder>().ChildCow })
				c.tag = "Cow";
			Set(typeof(CowMasterList), "Cows", new[] { rocket, pig, bomb, cow });
			Spawner(p.ScriptedLevels[3], CowSpawner.CowType.PiggyBank, -2);
			foreach (GameObject stage in p.ItemsToSpawnEasy.Concat(p.ItemsToSpawnMed).Concat(p.ItemsToSpawnHard))
				Spawner(stage, CowSpawner.CowType.RandomADDCows, -2);
		}

		// A cow's place beside a stage's blocks, with the placeholder that SetCow replaces by the cow.
		static void Spawner(GameObject stage, CowSpawner.CowType type, float x)
		{
			CowSpawner s = Make("CowSpawner", stage.transform, typeof(CowSpawner)).GetComponent<CowSpawner>();
			s.transform.localPosition = new Vector3(x, 0, 0);
			s.ThisCow = type;
			s.Cow = Make("Cow", s.transform);
		}

		static GameObject Add(string name, params Type[] components)
		{
			GameObject go = Make(name, null, components);
			built.Add(go);
			return go;
		}

		// A new object of the scene holding the given parts; an Animation holds a clip of the object's name.
		static GameObject Make(string name, Transform parent, params Type[] parts)
		{
			GameObject go = new GameObject(name);
			go.transform.parent = parent;
			foreach (Type p in parts)
				if (go.AddComponent(p) is Animation a)
					a.clip = new AnimationClip { name = name };
			return go;
		}

		// A stage's blocks, which Placement sets and CheckingBlocks counts: six children in a stack.
		static GameObject Blocks(GameObject stage)
		{
			for (int i = 0; i < 6; i++)
				Block(Make("Block " + i, stage.transform, typeof(goalCubeD))).transform.localPosition = new Vector3(0, i, 0);
			return stage;
		}

		// A body; a fill object (FillObjects), tagged "Fill", is one alone that no one counts.
		static GameObject Block(GameObject go)
		{
			foreach (Type p in new[] { typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer) })
				go.AddComponent(p);
			return go;
		}

		static GameObject Off(GameObject go)
		{
			go.SetActive(false);
			return go;
		}

		static GameObject Named(string name) => Engine.Objects.First(o => o.name == name);

		static IEnumerable<Component> Of(Type t) => Engine.Objects.SelectMany(o => o.GetComponents<Component>()).Where(t.IsInstanceOfType).ToList();

		static void Set(Type t, string field, object value)
		{
			foreach (Component c in Of(t))
				t.GetField(field).SetValue(c, value);
		}

		// A field that holds a part of the script's object: a new object of the field's name inside it.
		static void Part(Type t, string field, params Type[] parts)
		{
			FieldInfo f = t.GetField(field);
			foreach (Component c in Of(t))
			{
				GameObject go = Make(field, c.transform, parts);
				f.SetValue(c, f.FieldType == typeof(GameObject) ? go : go.GetComponent(f.FieldType));
			}
		}

		// Gives an array or list its entries: new objects in the script's object holding the element's component
		// (or `holds`), or those components on the objects of the array named `on`. GameObjects start off.
		static void Fill(Type t, string field, int length, string on = null, Type holds = null)
		{
			FieldInfo f = t.GetField(field);
			Type e = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType.GetGenericArguments()[0];
			bool component = typeof(Component).IsAssignableFrom(e);
			foreach (Component c in Of(t))
			{
				Array a = Array.CreateInstance(e, length);
				for (int i = 0; i < length; i++)
				{
					GameObject go = on != null ? ((GameObject[])t.GetField(on).GetValue(c))[i]
						: Make(field + i, c.transform, holds != null ? new[] { holds } : component ? new[] { e } : Type.EmptyTypes);
					if (e == typeof(GameObject)) Off(go);
					a.SetValue(e == typeof(GameObject) ? go : component ? go.GetComponent(e) ?? go.AddComponent(e) : Asset(e, field + i), i);
				}
				f.SetValue(c, f.FieldType.IsArray ? a : Activator.CreateInstance(f.FieldType, a));
			}
		}

		static UnityEngine.Object Asset(Type t, string name)
		{
			UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance(t, true);
			o.name = name;
			return o;
		}

		// Entries that the script copies: prefabs, kept on inside the switched-off holder.
		static void Prefabs(Type t, string field, int length)
		{
			Fill(t, field, length);
			Transform holder = Named("Prefabs").transform;
			foreach (Component c in Of(t))
				foreach (GameObject go in (System.Collections.IEnumerable)t.GetField(field).GetValue(c))
				{
					go.transform.parent = holder;
					go.SetActive(true);
				}
		}

		// Joins each script's unset reference to another of the game's scripts to the one instance that
		// the scene holds (or, for the tween groups, an object of the field's name holding one), and each
		// unset GameObject field to the scene's object of that name.
		static void Wire()
		{
			Assembly game = typeof(GUIMaster).Assembly;
			Type[] groups = { typeof(TweenScaleDif), typeof(TweenAlphaDif), typeof(TweenPositionDif) };
			List<Component> all = Engine.Objects.SelectMany(o => o.GetComponents<Component>()).ToList();
			foreach (GameObject go in built.ToList())
				foreach (Component c in go.GetComponents<Component>())
					for (Type t = c.GetType(); t != null && t.Assembly == game; t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
						{
							if (f.GetValue(c) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
								continue;
							if (f.FieldType == typeof(GameObject))
								f.SetValue(c, built.FirstOrDefault(o => o.name == f.Name));
							else if (groups.Contains(f.FieldType))
								f.SetValue(c, (built.FirstOrDefault(o => o.name == f.Name) ?? Add(f.Name, f.FieldType)).GetComponent(f.FieldType));
							else if (f.FieldType.Assembly == game && typeof(Component).IsAssignableFrom(f.FieldType))
								f.SetValue(c, all.FirstOrDefault(o => f.FieldType.IsInstanceOfType(o)));
						}
			built.Clear();
		}
	}
}
