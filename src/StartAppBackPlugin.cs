using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	    StartApp.StartAppWrapper.loadAd();
	}

	// Update is called once per frame
	void Update ()
	{
	    if (Input.GetKeyUp(KeyCode.Escape))
	    {
	        // A false return from the SDK makes the back key quit the app.
	        if (StartApp.StartAppWrapper.onBackPressed(gameObject.name))
	        {
	        }
            else
	        {
	            exit();
	        }
	    }
	}
    void exit()
    {
        Application.Quit();
    }
}
