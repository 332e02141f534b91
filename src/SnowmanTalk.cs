using UnityEngine;

public class SnowmanTalk : MonoBehaviour {
    public AudioSource sound;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other) {
        // Plays the sound whenever another collider tagged "enemy" enters this trigger.
        if(other.tag=="enemy") {
            sound.Play(100);
        }
    }
}
