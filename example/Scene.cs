// The example: builds in code the objects that the scripts' fields name, wired as the game's scene
// would be, then runs frames holding "d", says which colliders meet, and prints what the game shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Builds one Scene, whose objects all go into the engine's shared scene list, then drives it only
// through Engine.Meet and Engine.Frame. Nothing is reset between calls, so mugs, terrain or
// snowmen removed or spawned by one meet change what count and last find in the next printed line.
var scene = new Scene();
// Only active objects still in the scene are counted, so removed mugs or terrain drop out of the
// printed totals.
int count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;
// The scene list grows in creation order, so this is the newest object with the tag: a copy made
// by Instantiate whenever one exists. It throws if none is left.
GameObject last(string tag) => GameObject.FindGameObjectsWithTag(tag).Last();
void meet(GameObject a, GameObject b, string what) {
	Engine.Meet(a.GetComponent<Collider>(), b.GetComponent<Collider>());
	// 25 frames of 0.02 s make half a second, so each printed line shows the state half a second
	// after the meeting.
	for (int i = 0; i < 25; i++) Engine.Frame(0.02f);
	Console.WriteLine($"{what}: {scene.score.text}, {scene.distance.text}, ball {scene.player.transform.position}"
		+ $"{(scene.player.activeSelf ? "" : " removed")}, camera {scene.cam.position}, sun {scene.sun.rotation.eulerAngles.y:F1}"
		+ $", mugs {count("Mug")}, snowmen {count("enemy")}, nitro {count("Nitro")}, terrain {count("Terrain")}, snowman at "
		+ $"{scene.snowman.transform.position} talking {scene.snowman.GetComponent<AudioSource>().isPlaying}"
		+ (scene.endMenu.activeSelf ? ", END MENU" : ""));
}

// Nothing releases the key, so every frame from here on runs with d held.
Input.Hold("d", true);
meet(scene.player, scene.tree, "holding d, ball meets the tree (its tag is ignored)");
meet(scene.player, last("Mug"), "ball meets a mug");
meet(scene.player, last("Nitro"), "ball meets a nitro");
meet(scene.snowman, last("Terrain"), "snowman meets the terrain");
meet(scene.snowman, last("enemy"), "snowman meets a snowman");
meet(scene.player, last("Terrain"), "ball meets the spawn trigger");
meet(scene.player, scene.passed, "ball meets the passed-terrain trigger");
meet(scene.tree, last("Terrain"), "tree meets the terrain");
meet(scene.player, last("enemy"), "ball meets a snowman");

public class Scene {
	public GameObject player, endMenu, terrain, mug, snowman, nitro, passed, tree;
	public Rigidbody ball;
	public Transform cam, sun;
	public Text score, distance;

	public Scene() {
		player = item("Player");
		// This one body is handed to ForceForward, GetAllTheMugs and Treez alike.
		ball = player.AddComponent<Rigidbody>();
		cam = new GameObject().transform;
		sun = new GameObject().transform;
		score = new GameObject().AddComponent<Text>();
		distance = new GameObject().AddComponent<Text>();
		endMenu = new GameObject();
		// The menu starts hidden, so the line prints END MENU only once a script turns it on.
		endMenu.SetActive(false);

		var push = player.AddComponent<ForceForward>();
		push.player = ball;
		push.cam = cam;
		push.yeah = player.transform;
		var mugs = player.AddComponent<GetAllTheMugs>();
		mugs.score = score;
		mugs.distance = distance;
		mugs.player = player.transform;
		mugs.play = ball;
		var dead = player.AddComponent<DankMemes>();
		dead.player = player;
		dead.endMenu = endMenu;
		var follow = cam.gameObject.AddComponent<PlayerFollow>();
		follow.camera = cam;
		follow.player = player.transform;
		follow.guy = player;
		sun.gameObject.AddComponent<Spinz>().sun = sun;

		terrain = item("Terrain");
		mug = item("Mug");
		nitro = item("Nitro");
		snowman = item("enemy");
		// Each snowman script gets components of its own object, so Instantiate remaps them to a
		// copy's own body and audio.
		snowman.AddComponent<SnowmanWalk>().snowman = snowman.AddComponent<Rigidbody>();
		snowman.AddComponent<SnowmanTalk>().sound = snowman.AddComponent<AudioSource>();
		// The mug, snowman and nitro are separate objects, so a terrain copy keeps pointing at
		// these originals. Terrain1, land1 and middleThing1 are remapped to the copy itself.
		var spawn = terrain.AddComponent<SpawnTerrain>();
		spawn.isamug = mug;
		spawn.isasnowman = snowman;
		spawn.isanitro = nitro;
		spawn.terrain1 = terrain;
		spawn.land1 = terrain.transform;
		spawn.middleThing1 = terrain.transform;

		passed = item("Untagged");
		// This trigger holds the first terrain piece, never a later copy.
		passed.AddComponent<DestroyOld>().self = terrain;
		tree = item("Untagged");
		var treez = tree.AddComponent<Treez>();
		treez.player = ball;
		treez.endMenu = endMenu;
	}

	/// <summary>
	/// Every object made here gets a Collider, which meet and the tests look up with GetComponent.
	/// </summary>
	static GameObject item(string tag) {
		var g = new GameObject { tag = tag };
		g.AddComponent<Collider>();
		return g;
	}
}
