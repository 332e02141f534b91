/*
 * Each test gets a fresh Scene from the field initializer, drives it with Engine.Frame and
 * Engine.Meet, and checks the ball's body, the HUD texts, active flags and spawned objects. The
 * scene list and held keys are static, so objects from earlier tests stay around, and a test that
 * holds keys must release them. Frame(0) runs Start and the Update methods without the physics
 * step moving anything.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each thing the scripts do, on the example's scene, then the branches they rest on.
public class GameTests {
	Scene scene = new Scene();

	static void meet(GameObject a, GameObject b) => Engine.Meet(a.GetComponent<Collider>(), b.GetComponent<Collider>());
	/// <summary>
	/// Objects spawned in earlier tests are still in the static list, so only children of this
	/// scene's first terrain count unless another parent is given.
	/// </summary>
	GameObject[] spawned(string tag, Transform on = null) => GameObject.FindGameObjectsWithTag(tag).Where(g => g.transform.parent == (on ?? scene.terrain.transform)).ToArray();

	[Fact]
	public void RollAndSteer() {
		foreach (var key in "dw") Input.Hold(key.ToString(), true);
		Engine.Frame(0.02f);
		Assert.Equal(new Vector3(2, 0, 30), scene.ball.velocity);
		Assert.Equal(new Vector3(2.6f, 0, 0), scene.ball.angularVelocity);
		foreach (var key in "as") Input.Hold(key.ToString(), true);
		// The target speed has grown to 30.006: the ball is pushed below it and not at it.
		scene.ball.velocity.z = 30.005f;
		Engine.Frame(0.02f);
		Assert.Equal(40.005f, scene.ball.velocity.z, 3);
		Assert.Equal(2, scene.ball.velocity.x, 3);
		Assert.Equal(2.6f, scene.ball.angularVelocity.x, 3);
		// Input is static, so the keys are released here for the other tests.
		foreach (var key in "adws") Input.Hold(key.ToString(), false);
		scene.ball.velocity.z = 30.009f;
		Engine.Frame(0.02f);
		Assert.Equal(30.009f, scene.ball.velocity.z);
	}

	[Fact]
	public void MugScoresAndHudShows() {
		Engine.Frame(0);
		meet(scene.player, scene.mug);
		// Set after the meet, so the next frame's HUD is expected to show 12.7 as the whole number
		// 12.
		scene.player.transform.position.z = 12.7f;
		Engine.Frame(0);
		Assert.False(scene.mug.activeSelf);
		Assert.Equal("Points: 5 Distance: 12", scene.score.text + " " + scene.distance.text);
	}

	[Fact]
	public void NitroBoosts() {
		// The first frame runs Start before the nitro is met.
		Engine.Frame(0.02f);
		meet(scene.player, scene.nitro);
		Assert.Equal(230, scene.ball.velocity.z, 3);
		Assert.False(scene.nitro.activeSelf);
	}

	[Fact]
	public void SnowmanEndsTheRunAndTheCameraStays() {
		Engine.Frame(0.02f);
		var at = scene.cam.position;
		meet(scene.player, scene.snowman);
		// Moving the ball would move a following camera, so an unchanged camera position shows
		// that the follow has stopped.
		scene.player.transform.position.x = 9;
		Engine.Frame(0.02f);
		Assert.False(scene.player.activeSelf);
		Assert.True(scene.endMenu.activeSelf);
		Assert.Equal(at, scene.cam.position);
	}

	[Fact]
	public void TreeEndsTheRun() {
		// No frame runs: the tree's trigger alone is expected to end the run.
		meet(scene.tree, scene.terrain);
		Assert.False(scene.player.activeSelf);
		Assert.True(scene.endMenu.activeSelf);
	}

	[Fact]
	public void PassedTerrainIsRemoved() {
		// This frame runs the spawner's Start, which parents new items to the first terrain.
		// Removing that terrain takes its children with it.
		Engine.Frame(0.02f);
		var mug = spawned("Mug")[0];
		meet(scene.player, scene.passed);
		Assert.False(scene.terrain.activeSelf || mug.activeSelf);
	}

	[Fact]
	public void CameraFollows() {
		scene.player.transform.position = new Vector3(3, 1, 7);
		Engine.Frame(0);
		Assert.Equal(new Vector3(3, 50, 7), scene.cam.position);
	}

	[Fact]
	public void SnowmanTalks() {
		Engine.Frame(0.02f);
		meet(scene.snowman, spawned("enemy")[0]);
		Assert.True(scene.snowman.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void SnowmanWalksOnceOnTerrain() {
		var body = scene.snowman.GetComponent<Rigidbody>();
		Engine.Frame(0.02f);
		body.velocity.z = 0.5f;
		meet(scene.snowman, scene.terrain);
		Engine.Frame(0.5f);
		Assert.InRange(body.velocity.x, -50, 49);
		Assert.Equal(body.velocity.z, (int)body.velocity.z);
	}

	[Fact]
	public void TerrainSpawnsWithItems() {
		Engine.Frame(0.02f);
		Assert.InRange(spawned("Mug").Length, 1, 4);
		Assert.InRange(spawned("enemy").Length, 7, 14);
		Assert.InRange(spawned("Nitro").Length, 1, 2);
		// With the first piece at z 100, the new piece is expected at 600, 500 further on. Its
		// copied scripts are unstarted, so the next frame spawns its items.
		scene.terrain.transform.position.z = 100;
		meet(scene.player, scene.terrain);
		var piece = GameObject.FindGameObjectsWithTag("Terrain").Last().transform;
		Assert.Equal(600, piece.position.z);
		Engine.Frame(0.02f);
		var items = new[] { "Mug", "enemy", "Nitro" }.SelectMany(tag => spawned(tag, piece)).ToArray();
		Assert.NotEmpty(items);
		Assert.All(items, g => Assert.InRange(g.transform.position.z - piece.position.z, -240, 240));
	}

	[Fact]
	public void SunTurns() {
		Engine.Frame(0.5f);
		Assert.Equal(2.5f, scene.sun.rotation.eulerAngles.y);
	}

	[Fact]
	public void OtherTagsAreIgnored() {
		meet(scene.player, scene.tree);
		meet(scene.passed, scene.snowman);
		meet(scene.passed, scene.terrain);
		Engine.Frame(0.02f);
		Assert.Equal("Points: 0", scene.score.text);
		Assert.True(scene.player.activeSelf && scene.terrain.activeSelf && !scene.endMenu.activeSelf);
		Assert.False(scene.snowman.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, scene.snowman.GetComponent<Rigidbody>().velocity.x);
		// A piece spawned from the first terrain at z 0 would sit at 500, so none there means the
		// untagged trigger spawned nothing.
		Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("Terrain"), g => g.transform.position.z == 500);
	}
}
