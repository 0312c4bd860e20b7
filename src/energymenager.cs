/*
 * Singleton holding the player's health and kill counts, with totals saved through PlayerPrefs.
 * Each frame it watches the BOOM preference to play an explosion and end the game three seconds
 * later. It ends the game once health reaches zero, after storing a new best kill count. It also
 * pushes health into the UI slider. hit and Trooperhit subtract damage, and addcoins records a
 * kill, checks the mission target and adds the coins to the saved total.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class energymenager : MonoBehaviour {
	private static energymenager instance;
	public int playerenergy;
	public int  totalscore;
	public int currentkills;
	public int Headhits;
	public int kills;
	private int dead;
	private bool boom;
	// INSTANCE
	public static energymenager Instance
	{
		get
		{
			return instance;
		}
	}


	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start ()
	{
		playerenergy = 100;
		// totalscore is read only here, so coins that addcoins saves later do not update it.
		totalscore = PlayerPrefs.GetInt ("Totalcoins");
	}

	void gameover(){
		GUIManager.Instance.GameOver ();
	}

	void Update () 
	{
        // The boom flag makes this fire once per instance even though the preference stays at 1.
        if (PlayerPrefs.GetInt("BOOM") == 1 && !boom){
			boom = true;
			GUIManager.Instance.Bomb.SetActive (true);
			SoundManager.Instance.Explosions ();
			Invoke("gameover", 3.0f);
		}

		// dead stops the death sequence from repeating every frame while health stays at or below
		// zero.
		if (playerenergy <= 0 && dead != 1) 
		{
			dead = 1;
			SoundManager.Instance.Death ();
			int bestkills = PlayerPrefs.GetInt ("bestkills", 0);

			Debug.Log ("best kills " + bestkills);
			if (currentkills > bestkills)
			{
				PlayerPrefs.SetInt ("bestkills", currentkills);
				bestkills = currentkills;
			}
			PlayerPrefs.Save ();

			Debug.Log ("best kills  bad men " + bestkills);
			GUIManager.Instance.what = 2;
			GUIManager.Instance.GameOver ();
		}
		// Health 100 maps to slider value 1; after three hit calls, health 70 gives 0.7.
		GUIManager.Instance.healthSlider.GetComponent<UnityEngine.UI.Slider> ().value = playerenergy / 100f;
	}

	public void hit()
	{
		SoundManager.Instance.BodyHit ();
		playerenergy -= 10;
	}
	public void Trooperhit ()
	{
		SoundManager.Instance.BodyHit ();
		playerenergy -= 5;
	}

	public void addcoins(int coins)
	{
		currentkills++;
		// A coin value of 25 counts as a headshot.
		if (coins == 25) 
		{
			Headhits++;
		}

		// Scene indices 14 and 15 judge the mission by headshots, even without Mission set; other
		// scenes need Mission and count all kills.
		if (Application.loadedLevel == 14 || Application.loadedLevel == 15) 
		{
			if (Headhits >= LevelManager.Instance.TargetKills)
			{
				GUIManager.Instance.MissionComplete ();
			}
		}
		else if (LevelManager.Instance.Mission && currentkills >= LevelManager.Instance.TargetKills)
		{
			GUIManager.Instance.MissionComplete ();
		}

		// The default of 0 covers a first run with no saved total.
		PlayerPrefs.SetInt ("Totalcoins", PlayerPrefs.GetInt ("Totalcoins", 0) + coins);
		PlayerPrefs.Save ();
	}

	void CheckStatus()
	{
	}
}
