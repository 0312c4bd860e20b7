/*
 * Walks the object through four scene points in order, a then b then c then d, turning smoothly
 * toward whichever point its flag selects and moving there at a fixed speed. The boolean flags
 * hold the current leg: each frame first moves toward the selected point, then proximity checks
 * switch the flags to the next leg, and arriving at d stores 1 under the PlayerPrefs key BOOM.
 */
using UnityEngine;

[System.Serializable]
public partial class movment : MonoBehaviour
{
	
	public movment()
	{
		pA= true;
		smooth = 2f;
	}
	
	/// <summary>
	/// Units per second for MoveTowards; it has no default, so it stays 0 and nothing moves unless
	/// set in the Inspector.
	/// </summary>
	public float speed;
	
	public float smooth;
	
	public GameObject pointa;
	
	public GameObject pointb;
	
	public GameObject pointc;
	
	public GameObject pointd;
	
	public bool pA;
	
	public bool pB;
	
	public bool pC;
	
	public bool pD;

	public virtual void  Start()
	{
        pA = true;
	}

	public virtual void  Update()
	{
		// Only the first true flag in a, b, c, d order is followed, so any extra set flags are
		// ignored.
		if (pA)
		{
			Vector3 relativePos = pointa.transform.position - transform.position;
			Quaternion rotation = Quaternion.LookRotation( relativePos, Vector3.up);
			// Slerp by deltaTime times smooth eases the turn instead of snapping to face the point.
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * smooth);
			transform.position = Vector3.MoveTowards(transform.position, pointa.transform.position, Time.deltaTime * speed);
		}
		else
		if (pB)
		{
			Vector3 relativePos = pointb.transform.position - transform.position;
			Quaternion rotation = Quaternion.LookRotation( relativePos, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * smooth);
			transform.position = Vector3.MoveTowards(transform.position, pointb.transform.position, Time.deltaTime * speed);
		}
		else
		if (pC)
		{
			Vector3 relativePos = pointc.transform.position - transform.position;
			Quaternion rotation = Quaternion.LookRotation( relativePos, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * smooth);
			transform.position = Vector3.MoveTowards(transform.position, pointc.transform.position, Time.deltaTime * speed);
		}
		else
		if (pD)
		{
			Vector3 relativePos = pointd.transform.position - transform.position;
			Quaternion rotation = Quaternion.LookRotation( relativePos, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * smooth);
			transform.position = Vector3.MoveTowards(transform.position, pointd.transform.position, Time.deltaTime * speed);
		}
		// Arrival means within 1 unit on both x and z, with y ignored. The four checks run in
		// order, so where points overlap the last match wins: within 1 of both a and b leaves only
		// pC set.
		if (transform.position.x <= pointa.transform.position.x + 1 && transform.position.x >= pointa.transform.position.x - 1 && transform.position.z <= pointa.transform.position.z + 1 && transform.position.z >= pointa.transform.position.z - 1)
		{
			pB = true;
			pA = false;
			pC = false;
			pD = false;
		}
		if (transform.position.x <= pointb.transform.position.x + 1 && transform.position.x >= pointb.transform.position.x - 1 && transform.position.z <= pointb.transform.position.z + 1 && transform.position.z >= pointb.transform.position.z - 1)
		{
			pB = false;
			pA = false;
			pC = true;
			pD = false;
		}
		if (transform.position.x <= pointc.transform.position.x + 1 && transform.position.x >= pointc.transform.position.x - 1 && transform.position.z <= pointc.transform.position.z + 1 && transform.position.z >= pointc.transform.position.z - 1)
		{
			pB = false;
			pA = false;
			pC = false;
			pD = true;
		}
		// pA is not set here, so once the earlier legs have cleared it, no branch is selected and
		// the object stays at d.
		if (transform.position.x <= pointd.transform.position.x + 1 && transform.position.x >= pointd.transform.position.x - 1 && transform.position.z <= pointd.transform.position.z + 1 && transform.position.z >= pointd.transform.position.z - 1)
		{
			pB = false;
			pC = false;
			pD = false;
			PlayerPrefs.SetInt("BOOM", 1);
		}
	}
	
	public virtual void  Main()
	{
	}
}
