/*
 * Drives the game's menus and HUD from one state value, GameManager.Instance.mainstate. Button
 * handlers mostly just change that state, and Update reacts each frame by turning on the one panel
 * that matches it and turning off the rest. Saved progress lives in PlayerPrefs: total coins,
 * bought guns and map, unlocked mission count, control mode and best kills. Update copies the coin
 * total into coinss and the coin labels every frame. Purchases subtract a fixed price from the
 * saved total, and the mission buttons choose a scene index that MissionToLoad loads. Game-over
 * and mission-complete states schedule StopTime, which may show an ad and then freezes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so it holds whichever GUIManager woke last. It is null until one has run.
	/// </summary>
	private static GUIManager instance;
	public GameObject headshot;
	public GameObject watchbomber;
	public Text howtoplaycoins;
	public Text Recordcoins;
	public Text Optionscoins;
	public Text Quitcoins;
	public Text  GameOvercoins;
	public Text Pausecoins;
	public Text Missioncoins;
	public Text huntingcoins;
	public Text Moderncoins;
	public Text Deltacoins;
	public Text Victorcoins;
	public Text TARcoins;
	public Text Ingamecoins;
	public Text coins;
	public Text coins1;
	public Text Kills;
	public Text KillOnRecord;
	public Text CoinOnRecord;
	public Text killEnd1;
	public Text killEnd2;
	public Text killEnd3;
	public Text Ammo;
	public Text Magzines;
	/// <summary>
	/// Update overwrites this every frame with the saved "Totalcoins", so a value written here
	/// directly lasts at most one frame.
	/// </summary>
	public int coinss;
	public GameObject AmmoFail; 
	public GameObject mainMenuObj;
	public GameObject gameHUDObj;
	public GameObject Gun1Obj;
	public GameObject Gun2Obj;
	public GameObject Gun3Obj;
	public GameObject Gun4Obj;
	public GameObject Gun5Obj;
	public GameObject pauseObj;
	public GameObject missionSelectionObj;
	public GameObject missionObj;
	public GameObject MissionCompleteObj;
	public GameObject BombergameOverObj;
	public GameObject KillgameOverObj;
	public GameObject FillgameOverObj;
	public GameObject howToPlayObj;
	public GameObject OptionsObj;
	public GameObject RecordObj;
	public GameObject quitObj;
	public GameObject notpurchasedDelta;
	public GameObject notpurchasedModern;
	public GameObject notpurchasedVictor;
	public GameObject notpurchasedTAR;
	public GameObject buyModern;
	public GameObject buyDelta;
	public GameObject buyVictor;
	public GameObject buyTAR;
	public GameObject ModernSuccess;
	public GameObject DeltaSuccess;
	public GameObject VictorSuccess;
	public GameObject TARSuccess;
	public GameObject ModernFail;
	public GameObject DeltaFail;
	public GameObject VictorFail;
	public GameObject TARFail;
	public GameObject healthSlider;
	public GameObject TiltButton;
	public GameObject TouchButton;
	public GameObject Bomb;
	public GameObject nextBTN;
	public GameObject PrevBTN;
	public GameObject map1;
	public GameObject map2;
	public GameObject map1Name;
	public GameObject map2Name;
	public GameObject BuyMapBTN;
	public GameObject TrooperAlert;
	public GameObject NoInternet;
	public GameObject NoAd;
	public GameObject notenufMap;
	public GameObject buyAMO;
	public GameObject SubmissionsPanel;
	public GameObject ModeSelectPanel;
	/// <summary>
	/// OnMissionsMode activates entries from index 0 up to the saved "Unlocked" count. The array
	/// must hold at least that many entries.
	/// </summary>
	public GameObject[] Locked;
	public GameObject SurvivalLocked;
	public GameObject MissionDescriptionPanel;
	public Text MissionHeading;
	public Text MissionDescription;
	public Text missionKills;
	public Text missionCoins;
	public int UnlockedMissions;

	private float panelTime;
	/// <summary>
	/// GameOver reads this to choose the game-over screen: 1 selects the fill screen and 2 the kill
	/// screen. Any other value falls through to the "BOOM" check.
	/// </summary>
	public int what;
	/// <summary>
	/// A scene build index, not a mission number. A SubMission button sets it, or Start sets it
	/// from the current scene, and MissionToLoad loads it.
	/// </summary>
	public int missionnum;
	public GameObject MissionBtn;
	public GameObject SurvivalBtn;
	public GameObject left;
	public GameObject right;
	/// <summary>
	/// Gives other scripts access to the manager registered in Awake.
	/// </summary>
	public static GUIManager Instance
	{
		get
		{
			return instance;
		}
	}
	/// <summary>
	/// Setting the time scale back to 1 matters because StopTime leaves it at 0, and a scene loaded
	/// after a freeze would otherwise start frozen. Keeping the screen awake stops the device
	/// dimming during play.
	/// </summary>
	void Awake()
	{
		Time.timeScale = 1f;
		instance = this;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	void Start()
	{
		// A missing "noads" key reads as 0, so the banner shows unless a nonzero value has been
		// stored.
		if (PlayerPrefs.GetInt("noads",0)==0 && PlayerPrefs.GetInt("noads",0)==0) {
			AdsManager.Instance.ShowBannerAtBottom();
		}
		// OnNextMission sets the "next" flag before reloading scene 1. Here it is read so the
		// player lands straight in the first gun panel with the missions list open. It is then
		// cleared so a later normal load of scene 1 starts at the menu.
		if (PlayerPrefs.GetInt ("next") == 1) {
			GameManager.Instance.mainstate = GameManager.MainStates.GUN1;
			EquipGun1 ();
			OnMissionsMode ();
			PlayerPrefs.SetInt ("next", 0);
		}
		// Scenes 0 to 3 are treated as non-mission scenes. For any other scene the current index
		// becomes missionnum, so Restart-style flows can reload it. For example, a mission scene
		// at index 7 sets missionnum to 7.
		if (Application.loadedLevel != 0 && Application.loadedLevel != 1 && Application.loadedLevel != 2 && Application.loadedLevel != 3) {
			missionnum = Application.loadedLevel;
		}

		// Runs on every Start. A balance of 50 or less, including a missing key that reads 0, is
		// raised to 100. For example, 30 becomes 100, while 51 is kept.
		if (PlayerPrefs.GetInt ("Totalcoins") <= 50) {
			PlayerPrefs.SetInt ("Totalcoins", 100);
		}
		// Clears the flag GameOver uses to pick the bomber game-over screen, so a previous run's
		// value cannot carry into this scene.
		PlayerPrefs.SetInt ("BOOM", 0);
	}
	public void openApp(string url)
	{
		Application.OpenURL (url);
	}
	/// <summary>
	/// Scene index 1 is loaded after the flag is stored, and its GUIManager.Start consumes the
	/// flag.
	/// </summary>
	public void OnNextMission(){
		PlayerPrefs.SetInt ("next", 1);
		Application.LoadLevel (1);
	}
	/// <summary>
	/// Each call changes every axis by 0.5. Increase and decrease calls must come in pairs, or the
	/// button's scale drifts by 0.5 per unpaired call.
	/// </summary>
	public void SizeIncreaseMission(){
		MissionBtn.transform.localScale += new Vector3 (0.5f, 0.5f, 0.5f);
	}
	public void SizeDecreaseMission(){
		MissionBtn.transform.localScale -= new Vector3 (0.5f, 0.5f, 0.5f);
	}
	public void SizeIncreaseSurvival(){
		SurvivalBtn.transform.localScale += new Vector3 (0.5f, 0.5f, 0.5f);
	}
	public void SizeDecreaseSurvival(){
		SurvivalBtn.transform.localScale -= new Vector3 (0.5f, 0.5f, 0.5f);
	}
	/// <summary>
	/// Raises the saved unlock count by one. For stored values up to 9 the next value comes from
	/// "Unlocked": a stored 3 gives 4, and a stored 0 or missing key gives 2. For 10 and 11 the
	/// test reads LevelManager.Instance.unlockedlevels instead. In the final else branch,
	/// LevelManager's current value is written back unchanged.
	/// </summary>
	public void MissionComplete(){

		Debug.Log ("MissionCompletrerer");
		if (PlayerPrefs.GetInt ("Unlocked") <= 1) {
			LevelManager.Instance.unlockedlevels = 2;
		} else if (PlayerPrefs.GetInt ("Unlocked") == 2) {
			LevelManager.Instance.unlockedlevels = 3;
		} else if (PlayerPrefs.GetInt ("Unlocked") == 3) {
			LevelManager.Instance.unlockedlevels = 4;
		} else if (PlayerPrefs.GetInt ("Unlocked") == 4) {
			LevelManager.Instance.unlockedlevels = 5;
		} else if (PlayerPrefs.GetInt ("Unlocked") == 5) {
			LevelManager.Instance.unlockedlevels = 6;
		} else if (PlayerPrefs.GetInt ("Unlocked") == 6) {
			LevelManager.Instance.unlockedlevels = 7;
		} else if (PlayerPrefs.GetInt ("Unlocked") == 7) {
			LevelManager.Instance.unlockedlevels = 8;
		} else if (PlayerPrefs.GetInt ("Unlocked") == 8) {
			LevelManager.Instance.unlockedlevels = 9;
		} else if (PlayerPrefs.GetInt ("Unlocked") == 9) {
			LevelManager.Instance.unlockedlevels = 10;
		} else if (LevelManager.Instance.unlockedlevels == 10) {
			LevelManager.Instance.unlockedlevels = 11;
		} else if (LevelManager.Instance.unlockedlevels == 11) {
			LevelManager.Instance.unlockedlevels = 12;
		} else {
			Debug.Log ("DoNothing");
		}
		// Saved right away so the unlock survives the scene change that follows, and
		// OnMissionsMode and EquipGun read the new count.
		PlayerPrefs.SetInt ("Unlocked", LevelManager.Instance.unlockedlevels);
		PlayerPrefs.Save ();
		GameOvercoins.text = "" + coinss;
		// Update sees this state, shows the mission-complete panel and schedules StopTime after
		// 0.1 s. The 2 s Invoke below runs on scaled time, so it waits while time is frozen.
		GameManager.Instance.mainstate = GameManager.MainStates.MISSIONCOMPLETE;
		Invoke ("StopTime", 2f);
	}
	/// <summary>
	/// Closes both mission panels and returns to the first gun screen state.
	/// </summary>
	public void BackfromMissions(){
		SubmissionsPanel.SetActive (false);
		ModeSelectPanel.SetActive (false);
		GameManager.Instance.mainstate = GameManager.MainStates.GUN1;
	}
	public void BackFromDescription(){
		MissionDescriptionPanel.SetActive (false);
	}
	/// <summary>
	/// Activates Locked[0] through Locked[unlocked - 1]. A stored 3 activates indices 0, 1 and 2,
	/// and a stored 0 or missing key activates none. A stored count larger than the array throws an
	/// index-out-of-range exception partway through the loop.
	/// </summary>
	public void OnMissionsMode(){
		int unlocked = PlayerPrefs.GetInt ("Unlocked");
		SubmissionsPanel.SetActive (true);
		for (int i = 0; i < unlocked; i++) {
			Debug.Log ("Inside if : " + i);
			Locked [i].SetActive(true);
		}
	}
	/// <summary>
	/// Update then shows missionObj and resets "CurrentMap" to 1 on the frame the panel opens.
	/// </summary>
	public void OnSurvival(){
		ModeSelectPanel.SetActive (false);
		GameManager.Instance.mainstate = GameManager.MainStates.MISSION;
	}
	/// <summary>
	/// Each SubMission handler shows the description panel, fills in the heading and text, and
	/// stores the scene index that MissionToLoad will load. Mission numbers and scene indices do
	/// not match: mission 1 loads scene 3, and mission 2 loads scene 2.
	/// </summary>
	public void SubMission1(){
		SoundManager.Instance.onButtonClick ();	
		MissionDescriptionPanel.SetActive (true);
		MissionHeading.text = "MISSION 1";
		MissionDescription.text = "Kill 4 shooters dont let them invade";
		missionnum = 3;
	}
	/// <summary>
	/// Mission 2 loads scene 2. Start treats that index as a non-mission scene, so it does not copy
	/// it back into missionnum on load.
	/// </summary>
	public void SubMission2(){
		SoundManager.Instance.onButtonClick ();	
			MissionDescriptionPanel.SetActive (true);
			MissionHeading.text = "MISSION 2";
			MissionDescription.text = "a bomber is coming towards the city in the cover of 2 shooters, kill the bomber";
		missionnum = 2;
	}
	public void SubMission3(){
		SoundManager.Instance.onButtonClick ();	
		MissionDescriptionPanel.SetActive (true);
		MissionHeading.text = "MISSION 3";
		MissionDescription.text = "an enemy pack of 4 shooters and 2 bombers are invading, kill them";
		missionnum = 5;
	}
	public void SubMission4(){
		SoundManager.Instance.onButtonClick ();	
		MissionDescriptionPanel.SetActive (true);
		MissionHeading.text = "MISSION 4";
		MissionDescription.text = "enemy has sent their paratoopers. Kill them before they kill you";
		missionnum = 4;
	}
	public void SubMission5(){
		SoundManager.Instance.onButtonClick ();	
		MissionDescriptionPanel.SetActive (true);
		MissionHeading.text = "MISSION 5";
		MissionDescription.text = "6 shooters are alerted, shoot them to death before they shoot you";
		missionnum = 7;
	}
	public void SubMission6(){
		SoundManager.Instance.onButtonClick ();	
		MissionDescriptionPanel.SetActive (true);
		MissionHeading.text = "MISSION 6";
		MissionDescription.text = "KILL 10 bombers before they invade in your city";
		missionnum = 6;
	}
	public void SubMission7(){
		SoundManager.Instance.onButtonClick ();	
		MissionDescriptionPanel.SetActive (true);
		MissionHeading.text = "MISSION 7";
		MissionDescription.text = "paratroopers are back this time large in number:15, kill them";
		missionnum = 9;
	}
	public void SubMission8(){
		SoundManager.Instance.onButtonClick ();	
		MissionDescriptionPanel.SetActive (true);
		MissionHeading.text = "MISSION 8";
		MissionDescription.text = "2 enemy trucks filled with bombers are reported to enter the city, kill the drivers and shoot 20 bombers";
		missionnum = 8;
	}
	public void SubMission9(){
		SoundManager.Instance.onButtonClick ();	
		MissionDescriptionPanel.SetActive (true);
		MissionHeading.text = "MISSION 9";
		MissionDescription.text = "10 Paratroopers are being launched by the enemy, dont let them land on your soil";
		missionnum = 11;
	}
	public void SubMission10(){
		SoundManager.Instance.onButtonClick ();	
		MissionDescriptionPanel.SetActive (true);
		MissionHeading.text = "MISSION 10";
		MissionDescription.text = "8 enemy trucks are coming for backup, stop them by killing the drivers";
		missionnum = 10;
	}
	/// <summary>
	/// Missions 11 and 12 jump to scene indices 14 and 15.
	/// </summary>
	public void SubMission11(){
		SoundManager.Instance.onButtonClick ();	
		MissionDescriptionPanel.SetActive (true);
		MissionHeading.text = "MISSION 11";
		MissionDescription.text = "enemy is fully charged frighten them by your skills take 15 Headshots";
		missionnum = 14;
	}
	public void SubMission12(){
		SoundManager.Instance.onButtonClick ();	
		MissionDescriptionPanel.SetActive (true);
		MissionHeading.text = "MISSION 12";
		MissionDescription.text = "improve your aim, be the hero take 30 headshots";
		missionnum = 15;
	}
	/// <summary>
	/// Loads by build index. If no SubMission button ran and Start did not set missionnum, it is
	/// still its default of 0.
	/// </summary>
	public void MissionToLoad(){
		Application.LoadLevel (missionnum);
	}
	public void GetFreeCoins(){
		SoundManager.Instance.onButtonClick ();	

	}
	/// <summary>
	/// A missing "CurrentMap" key counts as map 1. Map 2 loads only when "MapLocked" is 1, which
	/// BuyMap sets on purchase. Otherwise the call only logs and stays on the current screen.
	/// </summary>
	public void OnStartMission(){
		if (PlayerPrefs.GetInt ("CurrentMap", 1) == 1) {
			Application.LoadLevel ("myScene");
		} else if (PlayerPrefs.GetInt ("CurrentMap", 1) == 2 && PlayerPrefs.GetInt ("MapLocked") == 1) {
			Application.LoadLevel("scene2");
		} else {
			Debug.Log ("MAP NOT PURCHAED");
		}
	}
	/// <summary>
	/// The label shows the coinss snapshot from the latest Update.
	/// </summary>
	public void OnHowToPlay(){
		howtoplaycoins.text = "" + coinss;
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.HOWTOPLAY;
	}
	public void OnOptions(){
		// Hiding and then showing the banner repositions it at the bottom while the options screen
		// opens.
		if (PlayerPrefs.GetInt ("noads", 0) == 0) {
			AdsManager.Instance.HideBanner ();
			AdsManager.Instance.ShowBannerAtBottom ();
		}
		// A missing "Controls" key reads as 1, the touch setting. OnTilt stores 0 and OnTOuch
		// stores 1, and these buttons mirror those handlers.
		if (PlayerPrefs.GetInt ("Controls", 1) == 0) {
			TiltButton.SetActive (true);
			TouchButton.SetActive (false);
		} else {
			TiltButton.SetActive (false);
			TouchButton.SetActive (true);
		}
		Optionscoins.text = "" + coinss;
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.OPTIONS;
	}
	public void OnRecords(){
		Recordcoins.text = "" + coinss;
		// "bestkills" is written only by GameOver, when a run beats the stored value.
		KillOnRecord.text = "" + PlayerPrefs.GetInt("bestkills",0);
		CoinOnRecord.text = "" + coinss;
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.RECORD;
	}
	/// <summary>
	/// Opens the store's developer page in an external app or browser.
	/// </summary>
	public void MoreApps(){
		SoundManager.Instance.onButtonClick ();	
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	/// <summary>
	/// Passes the game's title and its store link to SocialNetworks.ShareURL.
	/// </summary>
	public void share()
	{
		SoundManager.Instance.onButtonClick ();	
		SocialNetworks.ShareURL ("Real Sniper 3D Battle Shooter", "https://play.google.com/store/apps/details?id=com.examplestudio.real.sniper3d.battle.shooter.free");
	}
	private void OnRight(){
		right.SetActive (true);
	}
	private void OnLeft(){
		left.SetActive (true);
	}
	/// <summary>
	/// Forwards the on-screen fire button to the gun script's static instance.
	/// </summary>
	public void onShoot()
	{
		GunHanddle.instance.Shoot ();
	}
	public void OnQuit(){
		Application.Quit ();
	}
	/// <summary>
	/// Loads the menu scene by its name, "main menui", exactly as written.
	/// </summary>
	public void OnQuitInGame(){
		Application.LoadLevel ("main menui");
	}

	/// <summary>
	/// Time is restored before the reload because a pause or game-over may have left the time scale
	/// at 0. Awake also resets it in the reloaded scene.
	/// </summary>
	public void OnRestart(){
		Time.timeScale = 1;
		SoundManager.Instance.onButtonClick ();	
		Application.LoadLevel (Application.loadedLevel);
	}

	/// <summary>
	/// Undoes the freeze that PauseAd's StopTime applied. Returning to GAME makes Update swap the
	/// pause panel back to the HUD.
	/// </summary>
	public void OnResume(){
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1f;
	}
	public void OnPause(){
		Pausecoins.text = "" + coinss;
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
		// The freeze is delayed: PauseAd schedules StopTime 0.1 s later. Update therefore has
		// frames in which to show the pause panel before time stops.
		Invoke ("PauseAd", 0f);
	}
	public void PauseAd(){
		Debug.Log ("ADDAGYA");
		Invoke ("StopTime", 0.1f);
	}
	/// <summary>
	/// Updates the best kill record when this run is higher. For example, a stored 12 and a current
	/// 15 saves 15, while a current 10 leaves 12. Then it picks the game-over state: what == 1
	/// gives fill, what == 2 gives kill, and otherwise "BOOM" == 1 gives bomber. If none match,
	/// mainstate is left as it was.
	/// </summary>
	public void GameOver(){

		int best = PlayerPrefs.GetInt ("bestkills", 0);
		Debug.Log ("best kills " + best);
		if (energymenager.Instance.currentkills > best) {
			PlayerPrefs.SetInt ("bestkills", energymenager.Instance.currentkills);
			best = energymenager.Instance.currentkills;
		}

		GameOvercoins.text = "" + coinss;
		if (what == 1) {
			GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVERFILL;
		} else if (what == 2) {
			GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVERKILL;
		} else if (PlayerPrefs.GetInt ("BOOM") == 1) {
			GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVERBBOMBER;
		}
	}
	/// <summary>
	/// Shows a full-screen ad unless ads are turned off, then freezes the game. Invoke delays use
	/// scaled time, so any other pending Invoke waits until OnResume, OnRestart or a new scene's
	/// Awake brings the time scale back to 1.
	/// </summary>
	void StopTime()
	{
		if (PlayerPrefs.GetInt ("noads", 0) == 0) {
			AdsManager.Instance.ShowUnityAdmob ();
		}
		Time.timeScale = 0;
	}
	/// <summary>
	/// Same effect as OnHunting: refreshes the first gun panel's coin label and opens that panel.
	/// </summary>
	public void OnPlay(){
		huntingcoins.text = "" + coinss;
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.GUN1;
	}
	/// <summary>
	/// Stores the tilt setting and saves it at once, then swaps which of the two option buttons is
	/// visible.
	/// </summary>
	public void OnTilt(){
		PlayerPrefs.SetInt ("Controls", 0);
		PlayerPrefs.Save ();
		TiltButton.SetActive (true);
		TouchButton.SetActive (false);
	}
	public void OnTOuch(){
		PlayerPrefs.SetInt ("Controls", 1);
		TiltButton.SetActive (false);
		TouchButton.SetActive (true);
	}
	public void OnHunting(){
		huntingcoins.text = "" + coinss;
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.GUN1;
	}
	/// <summary>
	/// OnModern, OnDelta, OnVictor and OnTAR each open the matching gun screen, GUN2 to GUN5. They
	/// only switch the screen; ownership is checked later in the EquipGun handlers.
	/// </summary>
	public void OnModern(){
		Moderncoins.text = "" + coinss;
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.GUN2;
	}
	public void OnDelta(){
		Deltacoins.text = "" + coinss;
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.GUN3;
	}
	public void OnVictor(){
		Victorcoins.text = "" + coinss;
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.GUN4;
	}
	public void OnTAR(){
		TARcoins.text = "" + coinss;
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.GUN5;
	}

	/// <summary>
	/// The first gun needs no purchase check. "CurrentGun" is 0 to 4 for guns 1 to 5. Survival
	/// unlocks once "Unlocked" is above 4, so from 5 on; a missing key counts as 1 and stays
	/// locked.
	/// </summary>
	public void EquipGun1(){
		SoundManager.Instance.onButtonClick ();
		PlayerPrefs.SetInt ("CurrentGun", 0);
		SubmissionsPanel.SetActive (true);
		if (PlayerPrefs.GetInt ("Unlocked", 1) > 4) {
			SurvivalLocked.SetActive (false);
		}
	}
	/// <summary>
	/// Equipping needs "ModernLock" to be 1, which BuyModern sets. Otherwise a not-purchased
	/// message appears, and MsgDeactive hides it 1.3 s later.
	/// </summary>
	public void EquipGun2()
	{
		SoundManager.Instance.onButtonClick ();	
		if (PlayerPrefs.GetInt ("ModernLock") == 1) {
			PlayerPrefs.SetInt ("CurrentGun", 1);
			SubmissionsPanel.SetActive (true);
		} else {
			notpurchasedModern.SetActive (true);
			Invoke ("MsgDeactive", 1.3f);
		}
	}
	/// <summary>
	/// Same pattern for the third gun, gated by "DeltaLock", and it also applies the survival
	/// unlock rule from EquipGun1.
	/// </summary>
	public void EquipGun3()
	{
		SoundManager.Instance.onButtonClick ();	

		if (PlayerPrefs.GetInt ("DeltaLock") == 1) {
			PlayerPrefs.SetInt ("CurrentGun", 2);
			SubmissionsPanel.SetActive (true);
			if (PlayerPrefs.GetInt ("Unlocked", 1) > 4) {
				SurvivalLocked.SetActive (false);
			}
		} else {
			notpurchasedDelta.SetActive (true);
			Invoke ("MsgDeactive", 1.3f);
		}
	}
	/// <summary>
	/// Same pattern for the fourth gun, gated by "VictorLock".
	/// </summary>
	public void EquipGun4()
	{
		SoundManager.Instance.onButtonClick ();	

		if (PlayerPrefs.GetInt ("VictorLock") == 1) {
			Debug.Log ("purchaseSuccesdful");
			PlayerPrefs.SetInt ("CurrentGun", 3);
			SubmissionsPanel.SetActive (true);
			if (PlayerPrefs.GetInt ("Unlocked", 1) > 4) {
				SurvivalLocked.SetActive (false);
			}
		} else {
			notpurchasedVictor.SetActive (true);
			Invoke ("MsgDeactive", 1.3f);
		}
	}
	/// <summary>
	/// Same pattern for the fifth gun, gated by "TARLock".
	/// </summary>
	public void EquipGun5()
	{
		SoundManager.Instance.onButtonClick ();	

		if (PlayerPrefs.GetInt ("TARLock") == 1) {
			Debug.Log ("purchaseSuccesdful");
			PlayerPrefs.SetInt ("CurrentGun", 4);
			SubmissionsPanel.SetActive (true);
			if (PlayerPrefs.GetInt ("Unlocked", 1) > 4) {
				SurvivalLocked.SetActive (false);
			}
		} else {
			notpurchasedTAR.SetActive (true);
			Invoke ("MsgDeactive", 1.3f);
		}
	}
	public void BackToGuns(){
		ModeSelectPanel.SetActive (false);
	}
	/// <summary>
	/// Costs 1000 coins. For example, a balance of 1200 drops to 200, and the label shows the new
	/// total straight away rather than waiting for Update. With 999 or fewer, the fail panel shows
	/// and DeactivateNotEnoughText hides it after 1.3 s. The success panel is not hidden here.
	/// </summary>
	public void BuyModern(){
		SoundManager.Instance.onButtonClick ();	
		if (PlayerPrefs.GetInt ("Totalcoins") >= 1000) {
			PlayerPrefs.SetInt ("ModernLock", 1);
			PlayerPrefs.SetInt ("Totalcoins",PlayerPrefs.GetInt("Totalcoins")-1000);
			Moderncoins.text = "" + PlayerPrefs.GetInt ("Totalcoins");
			ModernSuccess.SetActive (true);
		} else {
			ModernFail.SetActive (true);
			Invoke ("DeactivateNotEnoughText", 1.3f);
		}
	}
	/// <summary>
	/// Same purchase flow, priced at 5000 coins.
	/// </summary>
	public void BuyDelta(){
		SoundManager.Instance.onButtonClick ();	
		if (PlayerPrefs.GetInt ("Totalcoins") >= 5000) {
			PlayerPrefs.SetInt ("DeltaLock", 1);
			PlayerPrefs.SetInt ("Totalcoins",PlayerPrefs.GetInt("Totalcoins")-5000);
			Deltacoins.text = "" + PlayerPrefs.GetInt ("Totalcoins");
			DeltaSuccess.SetActive (true);
		} else {
			DeltaFail.SetActive (true);
			Invoke ("DeactivateNotEnoughText", 1.3f);
		}
	}
	/// <summary>
	/// Same purchase flow, priced at 10000 coins.
	/// </summary>
	public void BuyVictor(){
		SoundManager.Instance.onButtonClick ();	
		if (PlayerPrefs.GetInt ("Totalcoins") >= 10000) {
			PlayerPrefs.SetInt ("VictorLock", 1);
			PlayerPrefs.SetInt ("Totalcoins",PlayerPrefs.GetInt("Totalcoins")-10000);
			Victorcoins.text = "" + PlayerPrefs.GetInt ("Totalcoins");
			VictorSuccess.SetActive (true);
		} else {
			VictorFail.SetActive (true);
			Invoke ("DeactivateNotEnoughText", 1.3f);
		}
	}
	/// <summary>
	/// Same purchase flow, priced at 15000 coins.
	/// </summary>
	public void BuyTAR(){
		SoundManager.Instance.onButtonClick ();	
		if (PlayerPrefs.GetInt ("Totalcoins") >= 15000) {
			PlayerPrefs.SetInt ("TARLock", 1);
			PlayerPrefs.SetInt ("Totalcoins",PlayerPrefs.GetInt("Totalcoins")-15000);
			TARcoins.text = "" + PlayerPrefs.GetInt ("Totalcoins");
			TARSuccess.SetActive (true);
		} else {
			TARFail.SetActive (true);
			Invoke ("DeactivateNotEnoughText", 1.3f);
		}
	}
	/// <summary>
	/// Switching to GAME makes Update show the HUD, hide every menu panel and refresh the banner
	/// once.
	/// </summary>
	public void StartLevel(){
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}
	public void backinMenu(){
		NoInternet.SetActive (false);
		NoAd.SetActive (false);
	}
	public void BackTOMenu(){
		SoundManager.Instance.onButtonClick ();	
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
	}
	/// <summary>
	/// Hides every not-purchased, map and ammo message together, whichever one triggered the timer.
	/// The equip, map and ammo paths all share this one callback.
	/// </summary>
	public void MsgDeactive(){
		notpurchasedModern.SetActive (false);
		notpurchasedDelta.SetActive (false);
		notpurchasedVictor.SetActive (false);
		notpurchasedTAR.SetActive (false);
		notenufMap.SetActive (false);
		AmmoFail.SetActive (false);
	}
	/// <summary>
	/// Selects map 2 before it is owned. OnStartMission still refuses to load it until "MapLocked"
	/// is 1. The buy button stays visible only while that purchase is missing.
	/// </summary>
	public void onNextMap(){
		SoundManager.Instance.onButtonClick ();	
		PlayerPrefs.SetInt ("CurrentMap",2);
		map1Name.SetActive (false);
		map2Name.SetActive (true);
		map2.SetActive (true);
		map1.SetActive (false);
		PrevBTN.SetActive (true);
		nextBTN.SetActive (false);
		if (PlayerPrefs.GetInt ("MapLocked") == 1) {
			BuyMapBTN.SetActive (false);
		} else {
			BuyMapBTN.SetActive (true);
		}
	}
	/// <summary>
	/// Map 1 needs no purchase, so the buy button is always hidden here.
	/// </summary>
	public void onPrevMap(){
		SoundManager.Instance.onButtonClick ();	
		PlayerPrefs.SetInt ("CurrentMap",1);
		map1Name.SetActive (true);
		map2Name.SetActive (false);
		map2.SetActive (false);
		map1.SetActive (true);
		PrevBTN.SetActive (false);
		nextBTN.SetActive (true);
		BuyMapBTN.SetActive (false);
	}
	/// <summary>
	/// Costs 20000 coins. On success "MapLocked" becomes 1, which onNextMap and OnStartMission
	/// treat as owning map 2. On failure the message is hidden after 0.8 s.
	/// </summary>
	public void BuyMap(){
		SoundManager.Instance.onButtonClick ();	
		if (PlayerPrefs.GetInt ("Totalcoins") >= 20000) {
			PlayerPrefs.SetInt ("Totalcoins",PlayerPrefs.GetInt("Totalcoins")-20000);
			PlayerPrefs.SetInt ("MapLocked", 1);
			BuyMapBTN.SetActive (false);
		} else {
			notenufMap.SetActive (true);
			Invoke ("MsgDeactive", 0.8f);
		}
	}

	/// <summary>
	/// Runs every frame and does four jobs: refresh counters, hide bought shop buttons, handle the
	/// Escape key, and switch panels to match mainstate.
	/// </summary>
	void Update(){
		// The Delete key wipes every saved key, including coins, purchases and unlocks. The coin
		// top-up in Start only applies on the next scene start.
		if (Input.GetKeyUp (KeyCode.Delete)) {
			PlayerPrefs.DeleteAll ();
			PlayerPrefs.Save ();
			Debug.Log ("Database cleaned");
		}
		Debug.Log ("PlayerPrefs value : " + PlayerPrefs.GetInt ("Unlocked"));
		Debug.Log ("Mission Number : " + missionnum);
		// The kill label updates only while playing, so it keeps the last value on other screens.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
			Kills.text = energymenager.Instance.currentkills.ToString();
		}
		// The coin total is read from PlayerPrefs each frame, so a change stored by a purchase or
		// another script shows within one frame.
		Ingamecoins.text = "" + PlayerPrefs.GetInt("Totalcoins");
		coinss = PlayerPrefs.GetInt ("Totalcoins");
		coins.text = "" + coinss;
		// Once a gun is bought, its buy button is hidden every frame, which also covers purchases
		// made in earlier sessions.
		if (PlayerPrefs.GetInt ("ModernLock") == 1) {
			buyModern.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("DeltaLock") == 1) {
			buyDelta.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("VictorLock") == 1) {
			buyVictor.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("TARLock", 0) == 1) {
			buyTAR.SetActive (false);
		}
		// The else-if chain makes each Escape press cause at most one transition. MENU goes to
		// QUIT, with an ad; QUIT goes back to MENU; GAME goes to PAUSE through OnPause. Any gun
		// screen goes to MENU, MISSION goes to GUN1, and HOWTOPLAY, OPTIONS and RECORD go to MENU.
		// Pause, game-over and mission-complete states ignore Escape.
		if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MENU) {
			GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
			if (PlayerPrefs.GetInt ("noads",0) == 0) {
				AdsManager.Instance.ShowUnityAdmob ();
			}
		}
		else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.QUIT) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
			Debug.Log ("ingame");
			GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
			OnPause ();
		}
		else if (Input.GetKeyDown (KeyCode.Escape) && (GameManager.Instance.mainstate == GameManager.MainStates.GUN1 || GameManager.Instance.mainstate == GameManager.MainStates.GUN2 || GameManager.Instance.mainstate == GameManager.MainStates.GUN3 || GameManager.Instance.mainstate == GameManager.MainStates.GUN4 || GameManager.Instance.mainstate == GameManager.MainStates.GUN5)) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MISSION) {
			GameManager.Instance.mainstate = GameManager.MainStates.GUN1;
		} 
		else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.OPTIONS) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.RECORD) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		// Each branch checks that its own panel is not yet active. The SetActive calls therefore
		// run only on the frame mainstate changes, not every frame after.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME && !gameHUDObj.activeSelf) {
			gameHUDObj.SetActive (true);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);
			// Refreshes the bottom banner once when play starts, since this branch runs only on
			// that change.
			if (PlayerPrefs.GetInt ("noads",0) == 0) {
				AdsManager.Instance.HideBanner ();
				AdsManager.Instance.ShowBannerAtBottom ();
			}
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.MENU && !mainMenuObj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (true);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);



		} 

		else if (GameManager.Instance.mainstate == GameManager.MainStates.GUN1 && !Gun1Obj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (true);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);


		} 

		else if (GameManager.Instance.mainstate == GameManager.MainStates.GUN2 && !Gun2Obj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (true);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
		
				RecordObj.SetActive (false);
				quitObj.SetActive (false);


		} 

		else if (GameManager.Instance.mainstate == GameManager.MainStates.GUN3 && !Gun3Obj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (true);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);

		} 

		else if (GameManager.Instance.mainstate == GameManager.MainStates.GUN4 && !Gun4Obj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (true);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);

		} else if (GameManager.Instance.mainstate == GameManager.MainStates.GUN5 && !Gun5Obj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (true);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);

		} 

		else if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (true);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);

		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVERKILL && !KillgameOverObj.activeSelf) {
			killEnd1.text = "" + energymenager.Instance.currentkills;
			Moderncoins.text = "" + PlayerPrefs.GetInt("Totalcoins");
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (true);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);
			Invoke ("StopTime", 0.1f);
		} 

		else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVERFILL && !FillgameOverObj.activeSelf) {
			killEnd2.text = "" + energymenager.Instance.currentkills;
			Deltacoins.text = "" + PlayerPrefs.GetInt ("Totalcoins");
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (true);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);
			Invoke ("StopTime", 0.1f);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVERBBOMBER && !BombergameOverObj.activeSelf) {
			killEnd3.text = "" + energymenager.Instance.currentkills;
			Victorcoins.text = "" + PlayerPrefs.GetInt ("Totalcoins");
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (true);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);
			Invoke ("StopTime", 0.1f);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.MISSIONCOMPLETE && !MissionCompleteObj.activeSelf) {
			missionKills.text = "Kills : " + energymenager.Instance.currentkills;
			missionCoins.text = "" + PlayerPrefs.GetInt ("Totalcoins");
			MissionCompleteObj.SetActive (true);
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);
			Invoke ("StopTime", 0.1f);
		}else if (GameManager.Instance.mainstate == GameManager.MainStates.MISSION && !missionObj.activeSelf) {
			Debug.Log ("ABCDEFGH");
			PlayerPrefs.SetInt ("CurrentMap", 1);
			Missioncoins.text = "" + PlayerPrefs.GetInt ("Totalcoins");
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (true);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);
		}else if (GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY && !howToPlayObj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (true);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.OPTIONS && !OptionsObj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (true);
			RecordObj.SetActive (false);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.RECORD && !RecordObj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (true);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT && !quitObj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			Gun1Obj.SetActive (false);
			Gun2Obj.SetActive (false);
			Gun3Obj.SetActive (false);
			Gun4Obj.SetActive (false);
			Gun5Obj.SetActive (false);
			pauseObj.SetActive (false);
			missionObj.SetActive (false);
			BombergameOverObj.SetActive (false);
			KillgameOverObj.SetActive (false);
			FillgameOverObj.SetActive (false);
			howToPlayObj.SetActive (false);
			OptionsObj.SetActive (false);
			RecordObj.SetActive (false);
			quitObj.SetActive (true);
		}

	}
	/// <summary>
	/// Invoked 1.3 s after a failed gun purchase. It hides all four failure panels, whichever one
	/// was shown.
	/// </summary>
	void DeactivateNotEnoughText(){
		ModernFail.SetActive (false);
		DeltaFail.SetActive (false);
		VictorFail.SetActive (false);
		TARFail.SetActive (false);
	}
}
