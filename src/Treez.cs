using UnityEngine;

public class Treez : MonoBehaviour {
    public Rigidbody player;
    public GameObject endMenu;
    public AudioSource sound;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other) {
        // Ends the run when this obstacle's trigger overlaps a collider tagged "Terrain".
        if (other.tag == "Terrain") {
            Destroy(player.gameObject);
            endMenu.SetActive(true);
        }
    }
}
