/*
 * Singleton that spawns the shooter prefab at its own pose on a countdown, and tracks which of
 * eight slots are taken. Each spawn claims the first false entry of pointindicator and stores its
 * index in enemygeneratedforpoint. When the spawn counter reaches max (5, then 10, then 15), the
 * next wait doubles and Timestep shrinks by half a second while above 5. In scene index 2, finding
 * every slot taken ends the game. In mission mode, spawning stops at one less than TargetKills.
 */
using UnityEngine;

public class shootergenerator : MonoBehaviour {
    // Use this for initialization

    private static shootergenerator shooterinstance;

	public bool MissionMode;
	public int enemygeneratedforpoint;



    public float Timestep; // this is the object generation timer

    public float timer;

    public GameObject shooter;

    public GameObject[] points;

    public int generated;

    private int counter;

    private int max=5;

	public bool[] pointindicator = new bool[8];
     
     
    // INSTANCE
    public static shootergenerator shooterInstance
    {
        get
        {
            return shooterinstance;
        }
    }


    void Awake()
    {
        shooterinstance = this;
    }

    void Start()
    {
        // In scene index 4, the first delay is whatever timer holds from the inspector.
        if (Application.loadedLevel != 4)
        {
            timer = Timestep;
        }

		for (int i = 0; i < pointindicator.Length-1; i++) {
			pointindicator [i] = false;
		}
    }

    // Update is called once per frame
    void Update()
    {


        if (timer < 0)
        {
            // Example: max starts at 5, so after five spawns the next wait is 2 × 8 = 16 seconds
            // for Timestep 8, max becomes 10, and Timestep drops to 7.5.
            if (counter == max)
            {

                max += 5;
				counter = 0;
				timer =2* Timestep;
				// Timestep stops shrinking at 5 or below; for example, 5.5 still drops to 5.
				if(Timestep>5f){
					Timestep -= .5f;
				}

            }
            else
            {
                timer = Timestep;
            }


			// Slots are claimed in index order, and no entry is set back to false in this class.
			for (int i = 0; i < pointindicator.Length; i++) {
				if(pointindicator[i]==false)
				{
					pointindicator [i] = true;
					enemygeneratedforpoint = i;

                    // With TargetKills 10, at most 9 shooters are spawned in mission mode.
                    if (MissionMode && generated < LevelManager.Instance.TargetKills-1)
                    {
                        Instantiate(shooter, transform.position, transform.rotation);
                        counter++;
                        generated++;
                        break;
                    }
                    else if (!MissionMode)
                    {
                            Instantiate(shooter, transform.position, transform.rotation);
                            counter++;
                       
                        break;
                    }
					
				}
				else if(i==pointindicator.Length-1 && Application.loadedLevel==2)
				{
					Debug.Log (i);
					GUIManager.Instance.what = 1;
					GUIManager.Instance.GameOver ();
				}

			
            }
        }

        else
        {
            timer -= Time.deltaTime;
        }
    }

}
