using UnityEngine;

public class bomberPass : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void OnTriggerEnter(Collider col)
    {
        Debug.Log("wich ");
        if (col.gameObject.name == "BodyHIt 1")
        {
            GUIManager.Instance.GameOver();
        }
    }
}
