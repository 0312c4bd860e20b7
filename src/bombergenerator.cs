/*
 * Singleton that spawns the bomber prefab over truck positions on a repeating Timestep countdown.
 * A bomber appears at Truck1pos each time the timer runs out while truck1 is set. That spawn sets
 * once, so when the fresh countdown drops below 3 and truck2 is set, one second bomber appears at
 * Truck2pos. In scene index 10, bloodprojector writes the truck flags and positions; elsewhere the
 * positions come from point1 and point2.
 */
using UnityEngine;

public class bombergenerator : MonoBehaviour {
	private static bombergenerator instance;
	public float Timestep;
	public float timer;
    public Transform Truck1pos;
    public Transform Truck2pos;
	public GameObject bomber;
    public GameObject point1;
    public GameObject point2;
    public bool truck1;
    public bool truck2;
    public bool once;

    // INSTANCE
    public static bombergenerator Instance
	{
		get
		{
			return instance;
		}
	}


	void Awake()
	{
		// Instance returns null until some Awake has run, and the last one to run wins.
		instance = this;
	}

	// Use this for initialization
	void Start () {
		timer = Timestep;
        if (Application.loadedLevel != 10)
        {
            Truck1pos = point1.transform;
            Truck2pos = point2.transform;
        }

    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Z))
        {
            Debug.Break();
        }
        // Example: with Timestep 10, the timer restarts at 10 after the truck1 spawn, and about 7
        // seconds later it falls below 3 and the truck2 bomber appears once.
        if (timer < 3 && once)
        {
            if (truck2)
            {
               
                once = false;
                Instantiate(bomber, Truck2pos.position, transform.rotation);
                GUIManager.Instance.watchbomber.SetActive(true);
            }
        }
        if (timer < 0 && truck1)
        {
            timer = Timestep;
            once = true;
            Instantiate(bomber, Truck1pos.position, transform.rotation);
            GUIManager.Instance.watchbomber.SetActive(true);
        }
		else
		{
			// The countdown keeps running while truck1 is false, so the timer goes ever more
			// negative and a spawn happens on the first frame truck1 turns true.
			timer -= Time.deltaTime;
		}


	}
}
