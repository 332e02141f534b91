using UnityEngine;

public class Spinz : MonoBehaviour {
    public Transform sun;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns the sun 5 degrees per second about y, independent of frame rate.
        sun.Rotate(0f, 5f * Time.deltaTime, 0f);
	}
}
