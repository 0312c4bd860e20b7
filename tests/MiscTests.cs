/*
 * Checks smaller pieces of behaviour: the truck camera's follow offset, the shooter animation
 * cycle, and the score helpers. It also covers the pulsing ammo button, the scaled menu buttons
 * and the gun model shown. The ad, link, share and key hooks only log here, so those tests read
 * the captured log.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MiscTests : Play
{
	[Fact]
	public void CameraFollowsTruckAndShooterAnimationCycles()
	{
		Load(3);
		Run(10);
		Vector3 gap = Named("Truck1").transform.position - Named("truck camera").transform.position;
		// The camera is expected to sit 10 units from the truck along the ground and 5 above it,
		// looking straight at it.
		Assert.Equal(10, new Vector3(gap.x, 0, gap.z).magnitude, 2);
		Assert.Equal(-5, gap.y, 2);
		Assert.Equal(1, Vector3.Dot(Named("truck camera").transform.forward, gap.normalized), 3);
		Animator anim = All<Animator>().First();
		List<int> states = new List<int> { anim.GetInteger("EnemState") };
		for (int frame = 0; frame < 480; frame++)
		{
			Player.Run(1);
			if (anim.GetInteger("EnemState") != states.Last())
			{
				states.Add(anim.GetInteger("EnemState"));
			}
		}
		Assert.True(states.Count > 6);
		// Each change must step up by one and wrap after 5; starting at 4, for example, the states
		// run 4, 5, 0, 1, 2, 3, 4.
		Assert.Equal(Enumerable.Range(states[0], states.Count).Select(s => s % 6), states);
	}

	[Fact]
	public void ScoreManagerTimeStringAndSavedScore()
	{
		Load(1);
		// Seconds become minutes and seconds, so 754 is 12 min 34 s, "12:34"; each command's
		// output ends in a newline.
		string[] times = new[] { 125, 75, 725, 754 }.Select(t => Player.Do("call ScoreManager.GetTimeString " + t)).ToArray();
		Assert.Equal(new[] { "02:05\n", "01:15\n", "12:05\n", "12:34\n" }, times);
		All<ScoreManager>().Single().score = 42;
		Do("call ScoreManager.SaveScore");
		Assert.Equal(42, Saved("coins"));
	}

	[Fact]
	public void AmmoPulseButtonEffectsAndGunModels()
	{
		Load(16);
		// The button's scale is read after each of 180 runs and must swing between about 0.8 and
		// 1.2.
		List<float> scales = Enumerable.Range(0, 180).Select(_ => { Player.Run(1); return Gui.buyAMO.transform.localScale.x; }).ToList();
		Assert.InRange(scales.Max(), 1.2f, 1.21f);
		Assert.InRange(scales.Min(), 0.79f, 0.8f);
		Do("call GUIManager.SizeIncreaseMission", "call GUIManager.SizeIncreaseSurvival");
		Assert.Equal((1.5f, 1.5f), (Gui.MissionBtn.transform.localScale.x, Gui.SurvivalBtn.transform.localScale.x));
		Do("call GUIManager.SizeDecreaseMission", "call GUIManager.SizeDecreaseSurvival");
		Assert.Equal((1f, 1f), (Gui.MissionBtn.transform.localScale.x, Gui.SurvivalBtn.transform.localScale.x));
		Guns guns = All<Guns>().Single();
		// With wiped saved values, only the second gun model is shown.
		Assert.Equal(new[] { false, true, false }, new[] { guns.gun1.activeSelf, guns.gun2.activeSelf, guns.gun3.activeSelf });
	}

	[Fact]
	public void AdsLinksShareBackKeyAndWipe()
	{
		Load(1);
		Do("key Escape", "call GUIManager.MoreApps", "call GUIManager.openApp https://example.org/app", "call GUIManager.share");
		Assert.Contains("banner at bottom", log.ToString());
		Assert.Contains("interstitial", log.ToString());
		// OpenURL, AdsManager and ShareURL only log here, so the log is the record of each call.
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer", log.ToString());
		Assert.Contains("OpenURL https://example.org/app", log.ToString());
		Assert.Contains("share: ", log.ToString());
		PlayerPrefs.SetInt("Unlocked", 5);
		// The Delete key is expected to wipe saved values, bringing Unlocked back to 0.
		Do("key Delete");
		Assert.Equal(0, Saved("Unlocked"));
		Load(0);
		// Escape on scene 0 is expected to quit.
		Do("key Escape");
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void NoAdsWhenNoadsIsSaved()
	{
		// With noads saved, no AdsManager call may happen, since each of its methods logs a line
		// starting "ads:".
		PlayerPrefs.SetInt("noads", 1);
		Load(1);
		Do("key Escape", "call GUIManager.OnOptions");
		Assert.DoesNotContain("ads:", log.ToString());
	}
}
