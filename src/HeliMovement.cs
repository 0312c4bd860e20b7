/*
 * Moves the helicopter toward its drop point, turning toward its target smoothly, and then holds
 * it there with GenT set, facing pointb. Instance gives access to the most recently awoken copy.
 */
using UnityEngine;

public class HeliMovement : MonoBehaviour
{
	private static HeliMovement instance;
	public GameObject pointa;
	public GameObject pointb;
	public float speed;
	public bool GenT;

	public static HeliMovement Instance
	{
		get
		{
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
	}

	// Flies to pointa; once there it hovers facing pointb and the troopers may drop.
	void Update()
	{
		GameObject point = GenT ? pointb : pointa;
		Quaternion rotation = Quaternion.LookRotation (point.transform.position - transform.position, Vector3.up);
		// At 60 frames a second this turns 1/30 of the remaining angle each frame.
		transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 2f);
		if (!GenT)
		{
			transform.position = Vector3.MoveTowards (transform.position, pointa.transform.position, Time.deltaTime * speed);
			// Arrival counts only x and z, within 1 unit, and ignores height. Nothing here clears
			// GenT, so once it is set the helicopter never moves again.
			GenT = Mathf.Abs (transform.position.x - pointa.transform.position.x) <= 1 && Mathf.Abs (transform.position.z - pointa.transform.position.z) <= 1;
		}
	}
}
