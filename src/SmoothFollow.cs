/*
 * Keeps an object behind a target each frame: it eases its yaw toward the target's yaw and its
 * height toward the target's height plus an offset, then places itself a fixed distance back and
 * looks at the target.
 */
using UnityEngine;

[System.Serializable]
public partial class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;
	
	public SmoothFollow()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
	}
	
	public virtual void LateUpdate()
	{
		//  Early out if we don't have a target
		if ( !target )
		{
			return;
		}
		float wantedRotationAngle = target.eulerAngles[1];
		float wantedHeight = target.position[1] + height;
		float currentRotationAngle = transform.eulerAngles[1];
		float currentHeight = transform.position[1];
		// Damping times deltaTime is the per-frame lerp fraction: at 60 fps a damping of 3 covers
		// about 5% of the remaining angle, and LerpAngle wraps across 360.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		Vector3 position = transform.position;
		transform.position = new Vector3(position.x, currentHeight, position.z);
		transform.LookAt( target);
	}
	
	public virtual void Main()
	{
	}
}
