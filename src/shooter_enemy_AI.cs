using UnityEngine;

public class shooter_enemy_AI : MonoBehaviour {

	// Use this for initialization
	private Animator anim;
	public float Timestep;
	public float timer;
	private int state;

	void Start () {
		anim = gameObject.GetComponent<Animator> ();
		timer = Timestep;
	}


	// Update is called once per frame
	void Update () {
		if (timer < 0) {
			timer = Timestep;
			anim.SetInteger ("EnemState", state);
			state++;
			if (state == 6) {
				state = 0;
			}
		}
		timer -= Time.deltaTime;
	}
}
