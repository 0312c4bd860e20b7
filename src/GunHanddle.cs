/*
 * Aims the scope camera from tilt or touch drag each frame, writes the ammo counts to the HUD,
 * sets the zoom's field of view, and fires a raycast that bloodies the enemy it hits and pays
 * coins through energymenager. Shoot keeps the bullets and magazines counts in step with each
 * other.
 */
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public static GunHanddle instance;
	public float touchSpeed = 0.1f;
	public float tiltSpeed = 30f;
	public int bullets = 5;
	public int magazineSize = 5;
	public int magzines = 3;
	public float[] zoomFields = { 60f, 40f, 25f, 12f };
	private bool zooming;
	private Camera cam;

	void Awake()
	{
		instance = this;
		cam = GetComponent<Camera> ();
	}

	// Aims by tilt when Options chose it, else by touch drag: degrees a second at full tilt, degrees
	// a pixel dragged.
	void Update()
	{
		// With the "Controls" key unset the default of 1 picks touch.
		if (PlayerPrefs.GetInt ("Controls", 1) == 0) {
			// With tiltSpeed 30, an acceleration x of 0.5 turns right by 15 degrees a second.
			Aim (-Input.acceleration.y * tiltSpeed * Time.deltaTime, Input.acceleration.x * tiltSpeed * Time.deltaTime);
		} else if (Input.touchCount > 0) {
			// With touchSpeed 0.1, a 10 pixel drag to the right turns right by 1 degree.
			Aim (-Input.GetTouch (0).deltaPosition.y * touchSpeed, Input.GetTouch (0).deltaPosition.x * touchSpeed);
		}
		GUIManager.Instance.Ammo.text = "" + bullets;
		GUIManager.Instance.Magzines.text = "" + magzines;
	}

	void Aim(float down, float right)
	{
		Vector3 angles = transform.eulerAngles;
		// Roll is forced to 0.
		transform.eulerAngles = new Vector3 (angles.x + down, angles.y + right, 0);
	}

	public void Zoom()
	{
		zooming = true;
	}
	public void Zoomminus()
	{
		zooming = false;
	}
	public bool returnzooming()
	{
		return zooming;
	}
	public void ZoomAdjust(int step)
	{
		// Valid steps run from 0 to 3; any other step throws IndexOutOfRangeException.
		cam.fieldOfView = zoomFields [step];
	}

	// An empty magazine reloads from the next; with none left nothing is fired.
	public void Shoot()
	{
		// With bullets 0 and magazines 3 this leaves magazines 2 and bullets 5, and then the shot
		// leaves 4.
		if (bullets == 0 && magzines > 0) {
			magzines--;
			bullets = magazineSize;
		}
		if (bullets == 0) {
			GUIManager.Instance.AmmoFail.SetActive (true);
			GUIManager.Instance.Invoke ("MsgDeactive", 1.3f);
			return;
		}
		bullets--;
		RaycastHit hit;
		if (!Physics.Raycast (cam.transform.position, cam.transform.forward, out hit)) {
			return;
		}
		bloodprojector enemy = hit.collider.GetComponentInParent<bloodprojector> ();
		// An enemy whose blood already shows is ignored, so it pays nothing more while its blood
		// is visible.
		if (enemy == null || enemy.blood.activeSelf) {
			return;
		}
		enemy.enableblood ();
		// Any collider whose name starts with "Head" pays 25 coins; every other collider pays 10.
		if (hit.collider.name.StartsWith ("Head")) {
			GUIManager.Instance.headshot.SetActive (true);
			Invoke ("HideHeadshot", 1f);
			energymenager.Instance.addcoins (25);
		} else {
			energymenager.Instance.addcoins (10);
		}
	}

	void HideHeadshot()
	{
		GUIManager.Instance.headshot.SetActive (false);
	}
}
