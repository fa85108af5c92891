using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using static Play.Program;

// A player's session: the game started on a save file, as Play starts it.
static class Game
{
	// Starts on a new, empty save and lets the loading screen hand over to the main menu.
	public static string Fresh()
	{
		// An empty file of its own, so no test inherits another's save.
		string prefs = Path.GetTempFileName();
		Open(prefs);
		return prefs;
	}

	// The statics of the game and of the SDK stand-ins as a new process has them, kept when the tests load.
	static readonly List<(FieldInfo, object)> first = new List<(FieldInfo, object)>();

	/// <summary>
	/// Runs before any test code, so the values kept are those of a new process.
	/// </summary>
	[ModuleInitializer]
	internal static void KeepFirstStatics()
	{
		foreach (Type t in typeof(GUIMaster).Assembly.GetTypes().Concat(typeof(GoogleIAB).Assembly.GetTypes().Where(t => t.Namespace != "UnityEngine")))
			if (!t.ContainsGenericParameters)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) first.Add((f, Copy(f.GetValue(null))));
	}

	/// <summary>
	/// Arrays and collections are copied so that changes during a test leave the kept values
	/// untouched. A collection must have a constructor taking one of its own kind, as List&lt;T&gt;
	/// does.
	/// </summary>
	static object Copy(object v) => v is Array a ? a.Clone() : v is ICollection && !(v is Array) ? Activator.CreateInstance(v.GetType(), v) : v;

	// What a new process has: the game's statics at their first values.
	public static void NewProcess()
	{
		// A fresh copy each time, so every process starts from the same first values.
		foreach ((FieldInfo f, object v) in first)
			f.SetValue(null, Copy(v));
	}

	public static void Open(string prefs)
	{
		NewProcess();
		Start(prefs, "127.0.0.1");
		// The loading screen hands over to the main menu within this time.
		Run("wait 5");
	}

	// Quits as Play does and starts again on the same save.
	public static void Restart(string prefs)
	{
		Engine.Quit();
		Open(prefs);
	}

	// A tap whose purchase the billing stand-in answers as paid, this once.
	public static void RunPaid(string tap)
	{
		// Reset in finally, so a tap that throws leaves later purchases unpaid.
		GoogleIAB.SetNextPurchasePaid(true);
		try { Run(tap); }
		finally { GoogleIAB.SetNextPurchasePaid(false); }
	}

	public static GUIMaster Gui => Find("Camera").GetComponent<GUIMaster>();

	public static string Label(string name) => Find(name).GetComponent<UILabel>().text;

	// A player who has done the tutorial, in a round whose stage stands.
	public static string StartRound()
	{
		string prefs = Fresh();
		GameMemory.CompleteTUT();
		Run("Camera StartGame");
		Run("wait 8");
		return prefs;
	}

	public static void Shoot()
	{
		Run("ShootRelease OnPress True");
		Run("ShootRelease OnPress False");
	}

	// Shoots, hitting nothing, until only `left` shots remain (or the gun refuses).
	public static void ShootDownTo(int left)
	{
		// The bound of 30 ends the loop when the gun stops taking shots.
		for (int i = 0; i < 30 && Movement.ShotsAvailable > left; i++)
			Shoot();
	}

	// The shot ball knocks over blocks that still stand, all of them when no count is given.
	public static void Topple(int count = int.MaxValue)
	{
		// ToList fixes the blocks before the first hit, because each hit changes `counted` and so
		// the Where.
		foreach (GameObject block in CheckingBlocks.BlocksToCheck.Where(b => !b.GetComponent<goalCubeD>().counted).Take(count).ToList())
			Run("hit " + (Find("PowerBall(Clone)") ?? Find("Ball(Clone)")).name + " " + block.name);
	}
}
