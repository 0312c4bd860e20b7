/*
 * Spawns the bomber prefab at this object's pose each time a countdown of Timestep seconds
 * expires, and shows the bomber warning UI each time. Scene index 4 allows one spawn, scene index
 * 7 allows two, and every other scene has no cap.
 */
using UnityEngine;

public class bomberScene1 : MonoBehaviour {


	public float Timestep;
	public float timer;
	public GameObject bomber;
    public int genrated;
	// Use this for initialization
	void Start () {
		// Starting at Timestep means the first bomber appears about one full interval after the
		// scene starts.
		timer = Timestep;
	}

	// Update is called once per frame
	void Update () {

		// genrated counts spawns. Once it reaches the cap, this branch and the next fail, and the
		// last branch excludes these scenes, so spawning stops for good.
		if (Application.loadedLevel == 4 && genrated < 1)
        {
            if (Input.GetKeyDown(KeyCode.Z))
            {
                // Pressing Z pauses the editor; each branch repeats this debugging aid.
                Debug.Break();
            }
            // Example: with Timestep 10, the timer counts down by frame time, goes below zero,
            // resets to 10, and a bomber appears roughly every 10 seconds.
            if (timer < 0)
            {
                timer = Timestep;
                Instantiate(bomber, transform.position, transform.rotation);
                GUIManager.Instance.watchbomber.SetActive(true);
                genrated++;
            }
            else
            {
                timer -= Time.deltaTime;
            }
        }
        else if (Application.loadedLevel == 7 && genrated < 2)
        {
            if (Input.GetKeyDown(KeyCode.Z))
            {
                Debug.Break();
            }
            if (timer < 0)
            {
                timer = Timestep;
                Instantiate(bomber, transform.position, transform.rotation);
                GUIManager.Instance.watchbomber.SetActive(true);
                genrated++;
            }
            else
            {
                timer -= Time.deltaTime;
            }
        }
        else if (Application.loadedLevel != 4 && Application.loadedLevel != 7)
        {
            if (Input.GetKeyDown(KeyCode.Z))
            {
                Debug.Break();
            }
            if (timer < 0)
            {
                timer = Timestep;
                Instantiate(bomber, transform.position, transform.rotation);
                GUIManager.Instance.watchbomber.SetActive(true);
                // In this branch genrated only grows and never limits spawning.
                genrated++;
            }
            else
            {
                timer -= Time.deltaTime;
            }
        }
    }

}
