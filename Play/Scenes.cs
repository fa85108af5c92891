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
			GameObject loads = Add("Loads", typeof(Loads));
			Add("PreItemLoad", typeof(AndroidBuy), typeof(StoreKitEL)).transform.parent = loads.transform;
			Add("PlayScapeADLIS", typeof(PlayScapeADLIS)).transform.parent = loads.transform;
			Add("CirclyStart", typeof(CirclyStart));
			Wire();
		}

		// Scene 1: the main menu and the game in one scene.
		static void MenuAndGame()
		{
			Add("GameCentral", typeof(GameMemory), typeof(Placement));
			Add("Camera", typeof(GUIMaster), typeof(UICamera));
			Add("WagonHolder", typeof(Movement));
			Add("PiggyBankPanel", typeof(BreakPig));
			foreach (Type t in new[] { typeof(SoundMusic), typeof(Music), typeof(Prices), typeof(Missionsets), typeof(ToppleBar),
				typeof(Tutorial), typeof(MenuChar), typeof(WagonChosen), typeof(PopUpNumberSystem), typeof(DailyTimer),
				typeof(CheckingBlocks), typeof(TalkingSheep), typeof(Notifications), typeof(FBListener), typeof(FriendsScript),
				typeof(RankUpMenu), typeof(RateScript), typeof(PanelSelecedChar), typeof(PanelSelecedTest),
				typeof(DragSelection), typeof(DragSelectionTrain), typeof(EndTimerBar), typeof(EndTimerNormal),
				typeof(StageClearReset), typeof(FriendMission), typeof(ShootRelease), typeof(CountEndGold),
				typeof(CountEndScore), typeof(CurrentMoney), typeof(CoolDownPiggy), typeof(TimeDisplay),
				typeof(TutorialMeterLabel), typeof(SliderSensValue) })
				Add(t.Name, t);
			for (int i = 1; i <= 5; i++)
				Add("Wagon" + i, typeof(Wagon));
			Add("GoldParticleSystem", typeof(ParticleSystem));
			Add("Panel NotSupported");
			Wire();
		}

		static GameObject Add(string name, params Type[] components)
		{
			GameObject go = new GameObject(name);
			foreach (Type t in components)
				go.AddComponent(t);
			built.Add(go);
			return go;
		}

		// Joins each script's unset reference to another of the game's scripts to the one instance that
		// the scene holds, and each unset GameObject field to the scene's object of that name.
		static void Wire()
		{
			Assembly game = typeof(GUIMaster).Assembly;
			List<Component> all = Engine.Objects.SelectMany(o => o.GetComponents<Component>()).ToList();
			foreach (GameObject go in built)
				foreach (Component c in go.GetComponents<Component>())
					for (Type t = c.GetType(); t != null && t.Assembly == game; t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
						{
							if (f.GetValue(c) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
								continue;
							if (f.FieldType == typeof(GameObject))
								f.SetValue(c, built.FirstOrDefault(o => o.name == f.Name));
							else if (f.FieldType.Assembly == game && typeof(Component).IsAssignableFrom(f.FieldType))
								f.SetValue(c, all.FirstOrDefault(o => f.FieldType.IsInstanceOfType(o)));
						}
			built.Clear();
		}
	}
}
