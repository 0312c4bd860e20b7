/*
 * Holds the current level's mission flag and kill target, and loads the unlocked level count from
 * PlayerPrefs on Awake.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
	private static LevelManager instance;
	public bool Mission;
	public int TargetKills;
	public int unlockedlevels;

	public static LevelManager Instance
	{
		get
		{
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
		// An unset key gives 0.
		unlockedlevels = PlayerPrefs.GetInt ("Unlocked");
	}
}
