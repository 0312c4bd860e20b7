/*
 * Drives the menu scene, index 1, through typed commands that call GUIManager handlers or press
 * keys. It then checks which panels are active, what the texts show and what was saved. Saved
 * values start wiped for each test, so Saved reads 0 until the game writes a key. A read with -1
 * as the default tells an unset key from a saved 0.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MenuScreensEscapeAndQuit()
	{
		PlayerPrefs.SetInt("Totalcoins", 30);
		PlayerPrefs.SetInt("bestkills", 7);
		Load(1);
		Assert.True(Gui.mainMenuObj.activeSelf);
		// A saved total of 30 is expected to show as 100, while 51 in the next test shows
		// unchanged.
		Assert.Equal("100", Gui.coins.text);
		Do("call GUIManager.OnPlay");
		Assert.True(Gui.Gun1Obj.activeSelf && !Gui.mainMenuObj.activeSelf);
		// Escape is expected to return to the main menu from each screen before the next one
		// opens.
		Do("key Escape", "call GUIManager.OnHowToPlay");
		Assert.True(Gui.howToPlayObj.activeSelf);
		Do("key Escape", "call GUIManager.OnOptions");
		Assert.True(Gui.OptionsObj.activeSelf);
		Do("key Escape", "call GUIManager.OnRecords");
		Assert.True(Gui.RecordObj.activeSelf);
		Assert.Equal("7", Gui.KillOnRecord.text);
		Assert.Equal("100", Gui.CoinOnRecord.text);
		// Escape on the main menu opens the quit prompt, and a second Escape closes it with the
		// state still MENU.
		Do("call GUIManager.BackTOMenu", "key Escape");
		Assert.True(Gui.quitObj.activeSelf);
		Do("key Escape");
		Assert.Equal(GameManager.MainStates.MENU, State);
		Do("call GUIManager.OnQuit");
		// isQuitting is set only by Application.Quit, which here also writes the saved values to
		// PlayerPrefs.txt.
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void CoinsAboveFiftyAreNotToppedUp()
	{
		PlayerPrefs.SetInt("Totalcoins", 51);
		Load(1);
		Assert.Equal("51", Gui.coins.text);
	}

	[Fact]
	public void ControlsChosenInOptionsAim()
	{
		Load(1);
		Do("call GUIManager.OnOptions");
		Assert.True(Gui.TouchButton.activeInHierarchy && !Gui.TiltButton.activeInHierarchy);
		Do("call GUIManager.OnTilt");
		// OnTilt saves Controls as 0; the default of 1 makes an unsaved key fail the check.
		Assert.Equal(0, PlayerPrefs.GetInt("Controls", 1));
		Load(16);
		Transform scope = GunHanddle.instance.transform;
		Do("touch 100 0");
		// With tilt chosen, a touch drag of 100 is expected to leave the scope at 0 degrees.
		Assert.Equal(0, scope.eulerAngles.y, 2);
		// A tilt of 1 held for one second turns the scope to about 30 degrees before the tilt is
		// set back to zero.
		Do("tilt 1 0", "run 1", "tilt 0 0");
		Assert.InRange(scope.eulerAngles.y, 29, 31);
		// Back on touch, the tilt is ignored and a drag of -100 takes about 10 degrees off the 30.
		Do("call GUIManager.OnTOuch", "tilt 1 0", "tilt 0 0", "touch -100 0");
		Assert.InRange(scope.eulerAngles.y, 19, 22);
	}

	[Fact]
	public void GunShopBuysOrSaysNotEnough()
	{
		PlayerPrefs.SetInt("Totalcoins", 1000);
		Load(1);
		Do("call GUIManager.OnModern");
		Assert.True(Gui.Gun2Obj.activeSelf && Gui.buyModern.activeInHierarchy);
		Do("call GUIManager.BuyModern");
		Assert.Equal(1, Saved("ModernLock"));
		// The Modern gun costs exactly the 1000 coins given, leaving 0.
		Assert.Equal(0, Saved("Totalcoins"));
		Assert.True(Gui.ModernSuccess.activeSelf && !Gui.buyModern.activeSelf);
		Do("call GUIManager.OnDelta", "call GUIManager.BuyDelta");
		// Delta costs more than the 0 coins left, so the fail message shows and no lock is saved.
		Assert.True(Gui.Gun3Obj.activeSelf && Gui.DeltaFail.activeSelf);
		Assert.Equal(0, Saved("DeltaLock"));
		// The fail message is expected to hide itself within 1.4 s.
		Run(1.4);
		Assert.False(Gui.DeltaFail.activeSelf);
	}

	[Fact]
	public void EachGunCostsItsPrice()
	{
		Load(1);
		foreach ((string gun, int price) in new[] { ("Modern", 1000), ("Delta", 5000), ("Victor", 10000), ("TAR", 15000) })
		{
			// One coin short must leave the gun locked, and the exact price must unlock it and
			// spend the whole balance. For example, Victor stays 0 at 9999 coins and becomes 1 at
			// 10000, with 0 coins left.
			PlayerPrefs.SetInt("Totalcoins", price - 1);
			Do("call GUIManager.Buy" + gun);
			Assert.Equal(0, Saved(gun + "Lock"));
			PlayerPrefs.SetInt("Totalcoins", price);
			Do("call GUIManager.Buy" + gun);
			Assert.Equal(1, Saved(gun + "Lock"));
			Assert.Equal(0, Saved("Totalcoins"));
		}
	}

	[Fact]
	public void EquipNeedsTheGunBought()
	{
		Load(1);
		Do("call GUIManager.EquipGun2");
		Assert.True(Gui.notpurchasedModern.activeSelf && !Gui.SubmissionsPanel.activeSelf);
		// The -1 default shows that CurrentGun was never saved.
		Assert.Equal(-1, PlayerPrefs.GetInt("CurrentGun", -1));
		Run(1.4);
		Assert.False(Gui.notpurchasedModern.activeSelf);
		PlayerPrefs.SetInt("ModernLock", 1);
		Do("call GUIManager.EquipGun2");
		Assert.Equal(1, Saved("CurrentGun"));
		Assert.True(Gui.SubmissionsPanel.activeSelf);
	}

	[Fact]
	public void SurvivalUnlocksPastFourMissions()
	{
		// Four unlocked missions keep survival locked; five open it, and EquipGun1 then saves gun
		// 0.
		PlayerPrefs.SetInt("Unlocked", 4);
		Load(1);
		Do("call GUIManager.EquipGun1");
		Assert.True(Gui.SurvivalLocked.activeSelf);
		PlayerPrefs.SetInt("Unlocked", 5);
		Do("call GUIManager.EquipGun1");
		Assert.False(Gui.SurvivalLocked.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("CurrentGun", -1));
	}

	[Fact]
	public void MissionsShowTheirTextAndStart()
	{
		PlayerPrefs.SetInt("Unlocked", 3);
		Load(1);
		Do("call GUIManager.OnPlay", "call GUIManager.EquipGun1", "call GUIManager.OnMissionsMode");
		// With Unlocked at 3, the first three Locked entries are active and the fourth is not.
		Assert.Equal(new[] { true, true, true, false }, Gui.Locked.Take(4).Select(l => l.activeInHierarchy));
		// These are the scene indexes of missions 1 to 12 in order. Mission 7 maps to levels[6],
		// scene 9, which MissionToLoad loads below.
		int[] levels = { 3, 2, 5, 4, 7, 6, 9, 8, 11, 10, 14, 15 };
		for (int m = 1; m <= 12; m++)
		{
			Do("call GUIManager.SubMission" + m);
			Assert.Equal("MISSION " + m, Gui.MissionHeading.text);
			Assert.Equal(levels[m - 1], Gui.missionnum);
		}
		Assert.Contains("30 headshots", Gui.MissionDescription.text);
		Do("call GUIManager.BackFromDescription");
		Assert.False(Gui.MissionDescriptionPanel.activeSelf);
		Do("call GUIManager.BackfromMissions");
		Assert.False(Gui.SubmissionsPanel.activeSelf);
		Assert.Equal(GameManager.MainStates.GUN1, State);
		Do("call GUIManager.SubMission7", "call GUIManager.MissionToLoad");
		Assert.Equal(9, Application.loadedLevel);
		Assert.Equal(GameManager.MainStates.GAME, State);
		// Mission 7's scene is expected to need 15 kills.
		Assert.Equal(15, LevelManager.Instance.TargetKills);
	}

	[Fact]
	public void SurvivalMapsNeedMapTwoBought()
	{
		Load(1);
		Do("call GUIManager.OnSurvival");
		Assert.True(Gui.missionObj.activeSelf && Gui.map1.activeInHierarchy);
		Do("call GUIManager.onNextMap");
		Assert.True(Gui.map2.activeInHierarchy && Gui.BuyMapBTN.activeInHierarchy && !Gui.map1.activeSelf);
		Do("call GUIManager.OnStartMission");
		// Map 2 is not bought yet, so starting leaves the menu scene loaded.
		Assert.Equal(1, Application.loadedLevel);
		Do("call GUIManager.BuyMap");
		Assert.True(Gui.notenufMap.activeSelf);
		PlayerPrefs.SetInt("Totalcoins", 20000);
		Do("call GUIManager.BuyMap");
		// The map costs the whole 20000, leaving 0 coins.
		Assert.Equal(0, Saved("Totalcoins"));
		Do("call GUIManager.OnStartMission");
		// A bought map 2 starts scene 17 in survival mode, not mission mode.
		Assert.Equal(17, Application.loadedLevel);
		Assert.False(LevelManager.Instance.Mission);
		Assert.True(All<TrooperGenerator>().Single().survival);
		Load(1);
		// Stepping to map 2 and back ends on map 1, which shows no buy button and starts scene 16.
		Do("call GUIManager.OnSurvival", "call GUIManager.onNextMap", "call GUIManager.onPrevMap");
		Assert.False(Gui.BuyMapBTN.activeSelf);
		Do("call GUIManager.OnStartMission");
		Assert.Equal(16, Application.loadedLevel);
	}
}
