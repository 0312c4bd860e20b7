/*
 * Holds a game state value and exposes the most recently awakened instance through the static
 * Instance property. Start sets MENU for scenes at build index 0 or 1 and GAME for any other
 * scene, and no code in this class changes it afterward.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
   private static GameManager instance;

    public enum MainStates
    {
        MENU,GUN1,GUN2,GUN3,GUN4,GUN5, GAME, MISSIONCOMPLETE, GAMEOVERFILL,GAMEOVERKILL, GAMEOVERBBOMBER,
        PAUSE, HOWTOPLAY, OPTIONS, RECORD, MISSION, MISSIONSELECTION,QUIT
    };

    //state engine
    public MainStates mainstate;
    
    public static GameManager Instance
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
    void Start()
    {
        // Scenes are compared by build index, so reordering scenes in the build changes which ones
        // start in MENU.
        if (Application.loadedLevel != 0 && Application.loadedLevel!=1)
        {
            mainstate = MainStates.GAME;
        }
        else
        {
            mainstate = MainStates.MENU;
        }
    }
  

    // Update is called once per frame
    void Update()
    {
    }
}
