using UnityEngine;

public class ForceForward : MonoBehaviour {
    public Rigidbody player;
    public Transform cam;
    public Transform yeah;
    private float speed;

    // Use this for initialization
	void Start () {
        player.AddForce(yeah.forward * 1000);
        speed = 30f;
	}
	
	// Update is called once per frame
	void Update () {
        // The target speed grows by 0.003 every frame, so it rises faster at higher frame rates.
        speed = speed + 0.003f;

        if(Input.GetKey("a")) {
            player.AddForce(-yeah.right * 100f);
        }
        if(Input.GetKey("d")) {
            player.AddForce(yeah.right * 100f);
        }

        if(Input.GetKey("w")) {
            player.AddTorque(yeah.right * 130f);
        }
        if(Input.GetKey("s")) {
            player.AddTorque(-yeah.right * 130f);
        }


        // Forces the ball forward at all times
        if (player.velocity.z < speed ) {
            player.AddForce(yeah.forward * 500);
        }

    }
}
