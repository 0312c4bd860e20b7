using UnityEngine;

public class Guns : MonoBehaviour
{
    public GameObject gun1;
    public GameObject gun2;
    public GameObject gun3;
	// Use this for initialization
	void Start ()
	{
        // Only the second gun model is visible at start; the first and third stay hidden.
        gun1.SetActive(false);
	    gun2.SetActive(true);
	    gun3.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
