/*
 * Counts points and shows them, along with the player's z position, on two UI texts every frame. A
 * Mug adds 5 points and a Nitro pushes the rigidbody forward, and each pickup is destroyed when
 * touched.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetAllTheMugs : MonoBehaviour {
    public Text score;
    public Text distance;
    public Transform player;
    private int scorez;
    public Rigidbody play;

    // Use this for initialization
	void Start () {
        scorez = 0;
	}
	
	// Update is called once per frame
	void Update () {
        score.text = "Points: " + scorez;
        // The int cast truncates, so z = 12.9 shows as 12.
        distance.text = "Distance: " + ((int)player.transform.position.z);
	}

    void OnTriggerEnter(Collider other) {
        if(other.tag == "Mug") {
            Destroy(other.gameObject);
            scorez = scorez + 5;
        }

        if (other.tag == "Nitro")
        {
            play.AddForce(player.forward * 10000f); // added force
            Destroy(other.gameObject);
        }
    }
}
