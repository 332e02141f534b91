using UnityEngine;

public class PlayerFollow : MonoBehaviour {
    public Transform camera;
    public Transform player;
    public GameObject guy;

    private Transform holder;

    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Tracking stops once the guy object is inactive, leaving the camera at its last position.
        if (guy.activeSelf) {
            // Set transform to a POINT in the world (3D Coordinate)
            camera.transform.position = new Vector3(player.transform.position.x, 50, player.transform.position.z);
        }
	}
}
