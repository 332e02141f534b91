using UnityEngine;

public class DankMemes : MonoBehaviour {
    public AudioSource dead;
    public GameObject player;
    public GameObject endMenu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Ends the run on touching a collider tagged "enemy": the player object is removed and the end
    /// menu is shown.
    /// </summary>
    void OnTriggerEnter(Collider other) {
        if(other.tag == "enemy") {
            Destroy(player);
            endMenu.SetActive(true);
        }
    }
}
