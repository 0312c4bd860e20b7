using UnityEngine;

public class trooperAlert : MonoBehaviour {
    public GameObject Alert;
	// Use this for initialization
	void Start () {
        Alert.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
