/*
 * Pulses the buyAMO UI object's scale between min and max, and resets it to unit scale when
 * disabled.
 */
using UnityEngine;

public class yooeffect : MonoBehaviour {
	public float max;
	public float min;
	private bool positive= true;
	
	void Start()
	{
	}
	void Update () {
		if(GUIManager.Instance.buyAMO==null)
		{
			return;
		}
		if (GUIManager.Instance.buyAMO.transform.localScale.x >= max ) 
		{
			positive = false;
		}else if(GUIManager.Instance.buyAMO.transform.localScale.x <= min )
		{
			positive = true;
		}

		if(positive==true)
		{	
			// Each frame scales by 1 + dt/2; at 60 fps that is about 0.8% per frame, roughly 65%
			// per second compounded.
			GUIManager.Instance.buyAMO.transform.localScale *= 1f + Time.deltaTime/2;
		}else
		{			
			GUIManager.Instance.buyAMO.transform.localScale *= 1f - Time.deltaTime/2;
		}
	}
	void OnDisable()
	{
		if(GUIManager.Instance.buyAMO==null)
		{
			return;
		}
		GUIManager.Instance.buyAMO.transform.localScale = new Vector3 (1f, 1f, 1f);
	}
}
