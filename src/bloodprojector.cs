/*
 * Shows a blood object for five seconds when enableblood is called, then hides it, and in some
 * scenes also acts on the parent truck. In scene index 12 during a mission it sends the truck out
 * of control and later deactivates it. In scene index 10 it stops the truck, and later records it
 * on the bombergenerator singleton so a bomber spawns there. In scene index 4 it completes the
 * mission.
 */
using UnityEngine;

public class bloodprojector : MonoBehaviour {

    public GameObject blood;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void enableblood()
    {
        blood.SetActive(true);
        // disappear is found by name and runs five seconds later, so renaming that method breaks
        // this call without a compile error.
        Invoke("disappear", 5f);
        if (LevelManager.Instance.Mission && Application.loadedLevel == 12)
        {
           gameObject.transform.parent.GetComponent<TruckMovement>().CarOutofControl();
        }
        else if (Application.loadedLevel == 10 && gameObject.transform.parent!=null)
        {
            // Stops the parent truck by zeroing its speed field.
            gameObject.transform.parent.GetComponent<TruckMovement>().speed=0;
        }else if(Application.loadedLevel == 4)
        {
            GUIManager.Instance.MissionComplete();
        }
    }
    void disappear()
    {
        if (LevelManager.Instance.Mission && Application.loadedLevel == 12)
        {
            gameObject.transform.parent.gameObject.SetActive(false);
        }else if(Application.loadedLevel==10 )
        {
            if (gameObject.transform.parent != null)
            {
                if (gameObject.transform.parent.name == "Truck1")
                {
                    // Setting truck1 lets bombergenerator.Update spawn a bomber at this truck's
                    // transform once its timer runs out.
                    bombergenerator.Instance.truck1 = true;
                    bombergenerator.Instance.Truck1pos = gameObject.transform.parent.transform;
                }
                else if (gameObject.transform.parent.name == "Truck2")
                {
                    // truck2 makes bombergenerator spawn one extra bomber here when its countdown
                    // drops below 3 after a truck1 spawn.
                    bombergenerator.Instance.truck2 = true;
                    bombergenerator.Instance.Truck2pos = gameObject.transform.parent.transform;
                }
            }
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
