/*
 * Plays the levels through the HUD: pausing, shooting enemies, ammo and magazines, scope zoom,
 * mission completion and unlocking, and the player's health. Shots go through ShootAt, which turns
 * the scope onto an enemy's hit collider and then fires. Timed effects are checked by running
 * seconds of game time. At time scale 0 a frame adds nothing to Time.time, so nothing Invoked
 * comes due while paused.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : Play
{
	[Fact]
	public void HudPauseResumeRestartAndQuitToMenu()
	{
		Load(5);
		Assert.True(Gui.gameHUDObj.activeSelf && Gui.healthSlider.activeInHierarchy);
		// A fresh level shows 0 kills, 100 coins, 5 rounds and 3 magazines, with full health.
		Assert.Equal(new[] { "0", "100", "5", "3" }, new[] { Gui.Kills.text, Gui.Ingamecoins.text, Gui.Ammo.text, Gui.Magzines.text });
		Assert.Equal(1f, Gui.healthSlider.GetComponent<Slider>().value);
		Do("call GUIManager.OnPause", "run 0.2");
		Assert.True(Gui.pauseObj.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Do("call GUIManager.OnResume");
		Assert.True(Gui.gameHUDObj.activeSelf && Time.timeScale == 1);
		Do("key Escape");
		Assert.Equal(GameManager.MainStates.PAUSE, State);
		GameManager before = GameManager.Instance;
		Do("call GUIManager.OnRestart");
		// A restart reloads scene 5, so a new GameManager is built.
		Assert.True(Application.loadedLevel == 5 && GameManager.Instance != before);
		Assert.Equal(GameManager.MainStates.GAME, State);
		Do("call GUIManager.OnQuitInGame");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(GameManager.MainStates.MENU, State);
	}

	[Fact]
	public void PauseStopsTimeAndInvokes()
	{
		Load(16);
		Run(4);
		ShootAt(Part("shooter(Clone)", "Body"));
		Do("call GUIManager.OnPause");
		// Ten seconds while paused spawn no second shooter and leave the blood showing.
		Run(10);
		Assert.Single(All<shooter_enemy_AI>());
		Assert.Contains(All<bloodprojector>(), b => b.blood.activeSelf);
		Do("call GUIManager.OnResume");
		Run(5.5);
		// After resuming, the blood is expected to hide within 5.5 s.
		Assert.DoesNotContain(All<bloodprojector>(), b => b.blood.activeSelf);
	}

	[Fact]
	public void ShotsKillForCoinsAndHeadshots()
	{
		Load(16);
		Run(4);
		ShootAt(Part("shooter(Clone)", "Body"));
		Assert.True(All<bloodprojector>().Single(b => b.name == "shooter(Clone)").blood.activeSelf);
		// One body kill is expected to bring the saved total to 110.
		Assert.Equal(110, Saved("Totalcoins"));
		Assert.Equal(new[] { "1", "4" }, new[] { Gui.Kills.text, Gui.Ammo.text });
		Assert.False(Gui.headshot.activeSelf);
		ShootAt(Part("shooter(Clone)", "Head"));
		// A second shot fired at once, at a Head collider, earns nothing.
		Assert.Equal(110, Saved("Totalcoins"));
		Run(5.5);
		ShootAt(Part("shooter(Clone)", "Head"));
		// After 5.5 s a head kill adds 25, from 110 to 135, and is the one headshot among the two
		// kills.
		Assert.Equal(135, Saved("Totalcoins"));
		Assert.Equal((2, 1), (energymenager.Instance.currentkills, energymenager.Instance.Headhits));
		Assert.True(Gui.headshot.activeSelf);
		Run(1.1);
		Assert.False(Gui.headshot.activeSelf);
	}

	[Fact]
	public void MagazinesReloadUntilOutOfAmmo()
	{
		Load(16);
		Do("touch 0 500");
		for (int shot = 1; shot <= 6; shot++)
		{
			Do("call GUIManager.onShoot");
		}
		// A magazine holds five rounds. Five shots empty the first one, the reload leaves 2
		// magazines, and the sixth shot leaves 4 rounds.
		Assert.Equal(new[] { "4", "2" }, new[] { Gui.Ammo.text, Gui.Magzines.text });
		for (int shot = 7; shot <= 20; shot++)
		{
			Do("call GUIManager.onShoot");
		}
		// The 5 rounds loaded plus 3 magazines of 5 give 20 shots in all, so the 21st shot shows
		// AmmoFail.
		Assert.Equal(new[] { "0", "0" }, new[] { Gui.Ammo.text, Gui.Magzines.text });
		Assert.False(Gui.AmmoFail.activeSelf);
		Do("call GUIManager.onShoot");
		Assert.True(Gui.AmmoFail.activeSelf);
		Run(1.4);
		Assert.False(Gui.AmmoFail.activeSelf);
	}

	[Fact]
	public void ScopeSliderZoomsInFourSteps()
	{
		Load(16);
		Camera scope = GunHanddle.instance.GetComponent<Camera>();
		Scrollbar slider = All<Scrollbar>().Single();
		float[] fields = new[] { "0.3", "0.6", "0.9", "0.1" }.Select(v => { Do("slider " + v); return scope.fieldOfView; }).ToArray();
		// The slider values map to fields of view of 40, 25 and 12, and 0.1 goes back to 60.
		Assert.Equal(new[] { 40f, 25f, 12f, 60f }, fields);
		// The Scrollbar still reads 0 after the four commands, and reads 0.6 only after a further
		// command and a second of play.
		Assert.Equal(0f, slider.value);
		Do("slider 0.6", "run 1");
		Assert.Equal(0.6f, slider.value);
	}

	[Fact]
	public void MissionCompleteAtTargetUnlocksNextAndReturnsToMissions()
	{
		Load(13);
		ShootAt(Part("driver", "driver"));
		Assert.Equal(GameManager.MainStates.MISSIONCOMPLETE, State);
		Assert.True(Gui.MissionCompleteObj.activeSelf);
		Assert.Equal("Kills : 1", Gui.missionKills.text);
		// Completing the first mission saves 2 as Unlocked.
		Assert.Equal(2, Saved("Unlocked"));
		Run(2.1);
		// About two seconds after completion, time is expected to be stopped.
		Assert.Equal(0f, Time.timeScale);
		Do("call GUIManager.OnNextMission");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Gui.Gun1Obj.activeSelf && Gui.SubmissionsPanel.activeSelf);
		// With 2 unlocked, the first two Locked entries are active and the third is not.
		Assert.Equal(new[] { true, true, false }, Gui.Locked.Take(3).Select(l => l.activeInHierarchy));
	}

	[Fact]
	public void UnlockChainStopsAtTwelve()
	{
		Load(13);
		int[] unlocked = Enumerable.Range(0, 12).Select(i => { Do("call GUIManager.MissionComplete"); return Saved("Unlocked"); }).ToArray();
		// Twelve completions from a wiped save give 2 up to 12 and then 12 again; from 10, one
		// completion gives 11.
		Assert.Equal(Enumerable.Range(2, 11).Append(12), unlocked);
		PlayerPrefs.SetInt("Unlocked", 10);
		Load(13);
		Do("call GUIManager.MissionComplete");
		Assert.Equal(11, Saved("Unlocked"));
	}

	[Fact]
	public void HeadshotLevelsCountOnlyHeadshots()
	{
		Load(14);
		// With 14 headshots preset, a body kill must leave the level running, and a head kill, the
		// fifteenth headshot, must complete it.
		energymenager.Instance.Headhits = 14;
		Run(3.1);
		ShootAt(Part("shooter(Clone)", "Body"));
		Assert.Equal(GameManager.MainStates.GAME, State);
		Run(5.5);
		ShootAt(Part("shooter(Clone)", "Head"));
		Assert.Equal(GameManager.MainStates.MISSIONCOMPLETE, State);
	}

	[Fact]
	public void HitsLowerHealthUntilKilledGameOver()
	{
		PlayerPrefs.SetInt("bestkills", 0);
		Load(3);
		ShootAt(Part("driver", "driver"));
		Do("call energymenager.hit", "call energymenager.Trooperhit");
		// A hit and a trooper hit together take health from 1 to 0.85.
		Assert.Equal(0.85f, Gui.healthSlider.GetComponent<Slider>().value, 3);
		Assert.DoesNotContain("sound death", log.ToString());
		for (int i = 0; i < 9; i++)
		{
			Do("call energymenager.hit");
		}
		// Nine more hits are expected to kill the player and play the death sound.
		Assert.Contains("sound death", log.ToString());
		// The one driver kill becomes the best-kills record, replacing the preset 0.
		Assert.Equal(1, Saved("bestkills"));
		Assert.Equal(GameManager.MainStates.GAMEOVERKILL, State);
		Run(0.1);
		// The game-over panel shows only after a further 0.1 s.
		Assert.True(Gui.KillgameOverObj.activeSelf);
		Assert.Equal("1", Gui.killEnd1.text);
	}
}
