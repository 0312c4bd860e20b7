/*
 * Keeps score counters on a component whose static Instance is set in Awake. It formats a number
 * of seconds as a minutes:seconds string. SaveScore writes only score to PlayerPrefs, under the
 * key "coins".
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    private static ScoreManager instance;
    public int score;
    public int HeadShots;
    public int TroopersKilled;
    public int Bomberskilled;
    public static ScoreManager Instance
    {
        get
        {
            return instance;
        }
    }
    // Use this for initialization
    void Awake()
    {
        instance = this;
    }

	// Use this for initialization
	void Start ()
	{
	}
    private string timeString;

    public string GetTimeString(int timeTkn)
    {

        int min = timeTkn / 60;
        int sec = timeTkn % 60;

        // Each branch pads a single-digit field with a leading zero. For example, 125 gives min 2
        // and sec 5, which becomes "02:05", and 600 gives min 10 and sec 0, which becomes "10:00".
        if (sec < 10 && min < 10)
        {
            timeString = "0" + min.ToString() + ":0" + sec.ToString();
        }
        else if (sec > 9 && min < 10)
        {
            timeString = "0" + min.ToString() + ":" + sec.ToString();
        }
        else if (sec < 10 && min > 9)
        {
            timeString = min.ToString() + ":0" + sec.ToString();
        }
        else
        {
            timeString = min.ToString() + ":" + sec.ToString();
        }

        return timeString;
    }

    public void UpdateScore()
    {

    }
    public void SaveScore()
    {
        PlayerPrefs.SetInt("coins", score);
    }

	// Update is called once per frame
	void Update ()
	{
	
	}
}
