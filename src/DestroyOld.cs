using UnityEngine;

public class DestroyOld : MonoBehaviour {
    public GameObject self;

    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Removes the assigned object once the player passes into this trigger.
    /// </summary>
    void OnTriggerEnter(Collider target) {
        if(target.tag == "Player") {
            Destroy(self);
        }
    }
}
