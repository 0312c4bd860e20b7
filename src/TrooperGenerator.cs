/*
 * Spawns Trooper copies at this object's position, rotated like the helicopter's pointb, but only
 * while HeliMovement.Instance.GenT is true; while it is false, the countdown is held at Timestep.
 * One trooper spawns each time the timer drops below zero. Once the spawn count since the last
 * reset reaches max, the next expiry doubles the wait, raises max by five and trims Timestep while
 * it is above 5. Outside survival mode, spawning stops after TrooperstoGenerate troopers; in
 * survival mode it never stops.
 */
using UnityEngine;

public class TrooperGenerator : MonoBehaviour
{
    private static TrooperGenerator Trooperinstance;
    private int counter;
    public int enemygeneratedforpoint;
    public bool[] pointindicator = new bool[1];
    public float Timestep;
    private int max = 5;
    public float timer;
    public GameObject Trooper;
    public GameObject [] points;
    public int i;

    public bool survival;
    public static TrooperGenerator TrooperInstance
    {
        get
        {
            return Trooperinstance;

        }
    }


    void Awake()
    {
        Trooperinstance = this;
    }

    public int TrooperstoGenerate;
    // Use this for initialization
    void Start()
    {

        timer = Timestep;
  
        for (int a = 0; a < pointindicator.Length-1; a++)
        {
            pointindicator[a] = false;
            

        }


    }


    void Update()
    {
        Debug.Log(HeliMovement.Instance.GenT);
        if (HeliMovement.Instance.GenT == true)
        {
            if (timer < 0)
            {
                // For example, with Timestep 8 and max 5, the sixth expiry finds counter at 5. It
                // sets the timer to 16, lowers Timestep to 7.5 and raises max to 10, and it still
                // spawns a trooper in the same frame.
                if (counter == max)
                {
                    max = max + 5;
                    counter = 0;
                    timer = 2 * Timestep;
                    if (Timestep > 5.0f)
                    {
                        Timestep -= 0.5f;
                    }
                }
                else
                {
                    timer = Timestep;
                }
                Debug.Log(pointindicator.Length + "lenght");
                Debug.Log("Point" + i);
                if (survival == false)
                {
                    if (i < TrooperstoGenerate)
                    {
                        
                            enemygeneratedforpoint = i;
                            i++;
                            Instantiate(Trooper, this.transform.position, HeliMovement.Instance.pointb.transform.localRotation);
                            counter++;
                    }
                   
                }
                else
                {
                    enemygeneratedforpoint = i;
                    i++;
                    Instantiate(Trooper, this.transform.position,HeliMovement.Instance.pointb.transform.localRotation);
                    counter++;
                    // In survival mode, i wraps back to 0 on reaching 2, so enemygeneratedforpoint
                    // alternates between 0 and 1.
                    if (i == 2)
                    {
                        i = 0;
                    }
                }

             

            }
            else
            {
                timer -= Time.deltaTime;

            }
        }
        else
        {
            timer =  Timestep;
        }
    }
}
