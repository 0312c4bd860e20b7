using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the player does: its scenes, typed commands and frames. Each test starts from
// wiped saved values, with the game's log caught.
public abstract class Play
{
	static Play()
	{
		Scenes.Register();
	}

	protected readonly StringWriter log = new StringWriter();

	protected Play()
	{
		Console.SetError(log);
		PlayerPrefs.DeleteAll();
	}

	protected static void Do(params string[] lines)
	{
		foreach (string line in lines)
		{
			Player.Do(line);
		}
	}

	protected static void Load(object scene) { Player.Load(scene.ToString()); }
	protected static void Run(double seconds) { Do(FormattableString.Invariant($"run {seconds}")); }
	protected static GameManager.MainStates State { get { return GameManager.Instance.mainstate; } }
	protected static GUIManager Gui { get { return GUIManager.Instance; } }
	protected static int Saved(string key) { return PlayerPrefs.GetInt(key); }
	protected static T[] All<T>() { return UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
	protected static GameObject Named(string name) { return All<Transform>().First(t => t.name == name).gameObject; }

	// A hit collider of an enemy, by the enemy's name and the collider's.
	protected static Vector3 Part(string enemy, string part)
	{
		return All<SphereCollider>().First(c => c.name == part && (c.name == enemy || c.transform.parent.name == enemy)).transform.position;
	}

	// Turns the scope onto a point with a touch drag, then fires.
	protected static void ShootAt(Vector3 point)
	{
		Vector2 turn = Player.Offset(point);
		Do(FormattableString.Invariant($"touch {turn.x * 10} {turn.y * 10}"), "call GUIManager.onShoot");
	}
}
