/*
 * Scatters mugs, snowmen and nitros over one terrain piece when it starts, and spawns a copy of
 * the terrain1 prefab when the player enters this trigger. Spawned pickups and snowmen are
 * parented to land1, so they move with that piece.
 */
using UnityEngine;

public class SpawnTerrain : MonoBehaviour {
    private GameObject clone;
    private GameObject mugz;
    public GameObject isamug;
    private GameObject snowmanz;
    public GameObject isasnowman;
    private GameObject nitroz;
    public GameObject isanitro;

    public GameObject terrain1;
    public Transform land1;
    public Transform middleThing1;

    public GameObject terrain2;
    public Transform land2;
    public Transform middleThing2;


	// Use this for initialization
	void Start () {
	    // Random.Range with int arguments excludes its upper bound, so this loop places 1 to 4
	    // mugs. The snowman loop below places 7 to 14 and the nitro loop places 1 to 2.
	    for(int o = 0, n = Random.Range(1, 5); o < n; o++) {
            mugz = Instantiate(isamug, middleThing1.position, middleThing1.rotation) as GameObject;
            // Each mug is offset from middleThing1 by up to 240 units either way on x and z, and
            // keeps its y.
            mugz.transform.position = mugz.transform.position + new Vector3(Random.Range(-240f, 240f), 0, Random.Range(-240f, 240f));
            mugz.transform.SetParent(land1);
        }

        for(int x = 0, n = Random.Range(7,15); x < n; x++) {
            snowmanz = Instantiate(isasnowman, middleThing1.position, middleThing1.rotation) as GameObject;
            snowmanz.transform.position = snowmanz.transform.position + new Vector3(Random.Range(-200f, 200f), 0, Random.Range(-200f, 200f));
            snowmanz.transform.SetParent(land1);
        }

        for(int y = 0, n = Random.Range(1,3); y < n; y++) {
            nitroz = Instantiate(isanitro, middleThing1.position, middleThing1.rotation) as GameObject;
            nitroz.transform.position = nitroz.transform.position + new Vector3(Random.Range(-200f, 200f), 0, Random.Range(-200f, 200f));
            nitroz.transform.SetParent(land1);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other) {
        if (other.tag == "Player") {
            clone = Instantiate(terrain1, land1.position, land1.rotation) as GameObject;
            // Subtracting (0, 0, -500) moves the copy 500 units further along +z from land1.
            clone.transform.position = clone.transform.position - new Vector3(0, 0, -500);
        }
    }
}
