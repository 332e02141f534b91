using UnityEngine;

public class SnowmanWalk : MonoBehaviour {
    public Rigidbody snowman;
    private Vector3 speed;
    private bool canWalk;

    // Use this for initialization
	void Start () {
        // Random horizontal speed from -50 to 49 on each axis, since the int overload of
        // Random.Range excludes the max.
        speed = new Vector3(Random.Range(-50, 50), snowman.velocity.y, Random.Range(-50, 50)); 
    }
	
	// Update is called once per frame
	void Update () {
        
    }

    // FixedUpdate runs on the physics timestep
    void FixedUpdate() {

        // The snowman stays still until it first touches terrain; after that it keeps the fixed
        // velocity.
        if (canWalk)
        {
            snowman.velocity = speed; // makes snowman walk in straight line
        }
    }

    

    void OnTriggerEnter(Collider other) {
        if(other.tag == "Terrain") {
            canWalk = true;
        }
    }
}
