/*
 * Links a UI scrollbar to the player's GunHanddle zoom. The scrollbar's value picks one of four
 * zoom steps, and whenever the gun reports no zooming the scrollbar is snapped back to zero.
 */
using UnityEngine;

public class zoommanager : MonoBehaviour {


	public GameObject Slider;
    public GameObject player;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Polled every frame, so the scrollbar returns to 0 as soon as zooming ends.
        if (!player.GetComponent<GunHanddle>().returnzooming()){
            Slider.GetComponent<UnityEngine.UI.Scrollbar>().value = 0;
        }
	}

	/// <summary>
	/// Splits the 0–1 value into quarters: 0.1 calls Zoomminus with level 0, 0.3 zooms at level 1,
	/// 0.6 at level 2, and 0.9 or 1 at level 3.
	/// </summary>
	public void onvaluchaged()
	{ 
		if (Slider.GetComponent<UnityEngine.UI.Scrollbar>().value >= 0 && Slider.GetComponent<UnityEngine.UI.Scrollbar>().value < 0.25) {
			player.GetComponent<GunHanddle>().Zoomminus ();
            player.GetComponent<GunHanddle>().ZoomAdjust(0);
			
		} else if (Slider.GetComponent<UnityEngine.UI.Scrollbar>().value >= .25 && Slider.GetComponent<UnityEngine.UI.Scrollbar>().value < 0.5) {
			player.GetComponent<GunHanddle>().Zoom ();
            player.GetComponent<GunHanddle>().ZoomAdjust(1);
        } else if (Slider.GetComponent<UnityEngine.UI.Scrollbar>().value >= .50 && Slider.GetComponent<UnityEngine.UI.Scrollbar>().value < .75) {
            player.GetComponent<GunHanddle>().Zoom();
            player.GetComponent<GunHanddle>().ZoomAdjust(2);
        } else if (Slider.GetComponent<UnityEngine.UI.Scrollbar>().value >= .75 && Slider.GetComponent<UnityEngine.UI.Scrollbar>().value <=  1) {
            player.GetComponent<GunHanddle>().Zoom();
            player.GetComponent<GunHanddle>().ZoomAdjust(3);
        }
	}
}
