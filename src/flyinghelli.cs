using UnityEngine;

public class flyinghelli : MonoBehaviour {
    public GameObject wing2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        gameObject.transform.Rotate(new Vector3(0f, 10f, 0f));
        wing2.transform.Rotate(new Vector3(10f, 0f, 0f));

    }
}
