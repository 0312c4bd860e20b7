/*
 * Drives a truck around a loop of six points, a to f, pausing at c. The flags pA to pF name the
 * current target, and the if-else chain moves toward the first one that is set. After moving,
 * arrival checks on x and z within 1 unit switch the target: a to b, b to c, d to e, e to f, and f
 * back to a. At c all flags clear, the bombergenerator flag for this truck is set, and ONC, run 10
 * seconds later, clears it and heads for d. CarOutofControl stops the truck for good.
 */
using UnityEngine;

public class TruckMovement : MonoBehaviour {

	public GameObject pointa;
	public GameObject pointb;
	public GameObject pointc;
	public GameObject pointd;
	public GameObject pointe;
	public GameObject pointf;

	/// <summary>
	/// If more than one flag is set, the earliest in the if-else chain wins; if none is set, the
	/// truck stands still but keeps its rotation.
	/// </summary>
	public bool pA;
	public bool pB;
	public bool pC;
	public bool pD;
    public bool pE;
    public bool pF;

    public float speed;
    /// <summary>
    /// Slerp factor per second. At 2 and 60 frames a second the truck turns 1/30 of the remaining
    /// angle each frame.
    /// </summary>
    public float smooth = 2.0f;

    /// <summary>
    /// Start, not the field defaults, sets the first target, so a truck only begins driving once
    /// Start has run.
    /// </summary>
    void Start(){

		pA = true;

	}

    



    // Update is called once per frame

    void Update () 
	{

			if (pA) {
				Vector3 relativePosA = pointa.transform.position;

				Quaternion rotationA = Quaternion.LookRotation (relativePosA - transform.position, Vector3.up);
				transform.rotation = Quaternion.Slerp (transform.rotation, rotationA, Time.deltaTime * smooth);
				// MoveTowards lands exactly on the point when it is within one step. At speed 6 a
				// step is 0.1 at 60 frames a second, so the 1-unit arrival window is always
				// reached.
				transform.position = Vector3.MoveTowards (transform.position, pointa.transform.position, Time.deltaTime * speed);
			} else if (pB) {
			
				Vector3 relativePos = pointb.transform.position;

				Quaternion rotation = Quaternion.LookRotation (relativePos - transform.position, Vector3.up);
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * smooth);

				transform.position = Vector3.MoveTowards (transform.position, pointb.transform.position, Time.deltaTime * speed);


			} else if (pC) {
			
				Vector3 relativePosC = pointc.transform.position;
				Quaternion rotationC = Quaternion.LookRotation (relativePosC - transform.position, Vector3.up);
				transform.rotation = Quaternion.Slerp (transform.rotation, rotationC, Time.deltaTime * smooth);
				transform.position = Vector3.MoveTowards (transform.position, pointc.transform.position, Time.deltaTime * speed);
			} else if (pD) {
			
				Vector3 relativePosD = pointd.transform.position;
				Quaternion rotationD = Quaternion.LookRotation (relativePosD - transform.position, Vector3.up);
				transform.rotation = Quaternion.Slerp (transform.rotation, rotationD, Time.deltaTime * smooth);
				transform.position = Vector3.MoveTowards (transform.position, pointd.transform.position, Time.deltaTime * speed);
			}
            else if (pE)
            {

                Vector3 relativePosE = pointe.transform.position;
                Quaternion rotationE = Quaternion.LookRotation(relativePosE - transform.position, Vector3.up);
                transform.rotation = Quaternion.Slerp(transform.rotation, rotationE, Time.deltaTime * smooth);
                transform.position = Vector3.MoveTowards(transform.position, pointe.transform.position, Time.deltaTime * speed);
            }
            else if (pF)
            {

                Vector3 relativePosF = pointf.transform.position;
                Quaternion rotationF = Quaternion.LookRotation(relativePosF - transform.position, Vector3.up);
                transform.rotation = Quaternion.Slerp(transform.rotation, rotationF, Time.deltaTime * smooth);
                transform.position = Vector3.MoveTowards(transform.position, pointf.transform.position, Time.deltaTime * speed);
            }

            // These checks do not look at the current flag, so passing within 1 unit of a or b
            // switches the target from any state. Later checks run after earlier ones and override
            // them in the same frame.
            if (transform.position.x <= pointa.transform.position.x + 1) {
				if (transform.position.x >= pointa.transform.position.x - 1) {
					if (transform.position.z <= pointa.transform.position.z + 1) {
						if (transform.position.z >= pointa.transform.position.z - 1) {
							pB = true;
							pA = false;
							pC = false;
							pD = false;
                            pE = false;
                            pF = false;

                        }
					}
				}
			}
			if (transform.position.x <= pointb.transform.position.x + 1) {
				if (transform.position.x >= pointb.transform.position.x - 1) {
					if (transform.position.z <= pointb.transform.position.z + 1) {
						if (transform.position.z >= pointb.transform.position.z - 1) {
							pB = false;
							pA = false;
							pC = true;
							pD = false;
                            pE = false;
                            pF = false;

                        }
					}
				}
			}

            // Unlike the other checks, this one requires pC. Otherwise the stopped truck would
            // re-enter it every frame, setting the flag again and queueing a new ONC each frame.
            if (pC == true) {
				if (transform.position.x <= pointc.transform.position.x + 1) {
					if (transform.position.x >= pointc.transform.position.x - 1) {
						if (transform.position.z <= pointc.transform.position.z + 1) {
							if (transform.position.z >= pointc.transform.position.z - 1) {
							
								pB = false;
								pA = false;
								pC = false;
								pD = false;
                                pE = false;
                                pF = false;

                                // Any name other than "Truck1" sets truck2.
                                if (this.gameObject.name == "Truck1")
                                {
                                    bombergenerator.Instance.truck1 = true;
                                }
                                else
                                { bombergenerator.Instance.truck2 = true; }
                               

                                // ONC runs 10 seconds later; the truck waits at c until then
                                // because no flag is set.
                                Invoke("ONC", 10f);


                            }
						}
					}
				}
			}

            if (transform.position.x <= pointd.transform.position.x + 1) {
				if (transform.position.x >= pointd.transform.position.x - 1) {
					if (transform.position.z <= pointd.transform.position.z + 1) {
						if (transform.position.z >= pointd.transform.position.z - 1) {
							pB = false;
							pA = false;
							pC = false;
							pD = false;
                            pE = true;
                            pF = false;


                        }
					}
				}
			}
            if (transform.position.x <= pointe.transform.position.x + 1)
            {
                if (transform.position.x >= pointe.transform.position.x - 1)
                {
                    if (transform.position.z <= pointe.transform.position.z + 1)
                    {
                        if (transform.position.z >= pointe.transform.position.z - 1)
                        {
                            pB = false;
                            pA = false;
                            pC = false;
                            pD = false;
                            pE = false;
                            pF = true;


                        }
                    }
                }
            }
            // Reaching f sets pA, so the truck drives back to a and repeats the loop.
            if (transform.position.x <= pointf.transform.position.x + 1)
            {
                if (transform.position.x >= pointf.transform.position.x - 1)
                {
                    if (transform.position.z <= pointf.transform.position.z + 1)
                    {
                        if (transform.position.z >= pointf.transform.position.z - 1)
                        {
                            pB = false;
                            pA = true;
                            pC = false;
                            pD = false;
                            pE = false;
                            pF = false;

                        }
                    }
                }
            }

		}

    public void ONC()
    {
        if (this.gameObject.name == "Truck1")
        {
            bombergenerator.Instance.truck1 = false;
        }
        else
        { bombergenerator.Instance.truck2 = false; }
        // Resumes the loop toward d. This also happens if CarOutofControl ran during the wait, but
        // speed 0 keeps the truck in place.
        pD = true;
    }

    public void CarOutofControl()
    {
        pA = false;
        pB = false;
        pC = false;
        pD = false;
        pE = false;
        pF = false;
        // Zero speed keeps the truck still even if a pending ONC or a later arrival check sets a
        // flag again; it can still turn toward that target.
        speed = 0;
    }
    

}
