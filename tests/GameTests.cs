using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's state is static: every test stays in this one class.
public class GameTests {
	static PlayerHealth Play() {
		Input.axes.Clear();
		Program.RegisterScenes();
		Application.LoadLevel("Menu");
		GameObject.FindObjectOfType<PlayButton>().PlayBtn();
		return GameObject.FindObjectOfType<PlayerHealth>();
	}

	static void Frames(int count) { while (count-- > 0) Application.Step(); }

	static GameObject Put(string tag, float x, float y) {
		var spawner = GameObject.FindObjectOfType<Spawn_Spawner>();
		// The prefab is picked by tag from the four spawner fields, so a tag outside Hater, Neg,
		// Pos and Shine makes First throw.
		var prefab = new[] { spawner.haterObj, spawner.negObj, spawner.posObj, spawner.starObj }.First(p => p.tag == tag);
		return Object.Instantiate(prefab, new Vector3(x, y, 0), spawner.transform.rotation);
	}

	/// <summary>
	/// An object counts as live only while it is in the scene under its current tag, so prefabs and
	/// destroyed objects both give false.
	/// </summary>
	static bool Live(GameObject obj) => GameObject.FindGameObjectsWithTag(obj.tag).Contains(obj);

	[Fact] public void PlayButtonLoadsScene1() {
		Assert.NotNull(Play());
		Assert.Equal("Scene1", Application.loadedLevelName);
	}

	[Fact] public void HorizontalAxisMovesThePlayerAlongX() {
		var player = Play().transform;
		Input.axes["Horizontal"] = 1;
		Frames(10);
		Assert.True(player.position.x > 0);
		Assert.Equal(0, player.position.y);
	}

	[Fact] public void EachSpawnerPutsOutOneObjectAtItsPosition() {
		Play();
		Frames(1);
		var spawned = new[] { "Hater", "Neg", "Pos", "Shine" }.SelectMany(GameObject.FindGameObjectsWithTag).ToList();
		var spawners = GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.GetComponent<Spawn_Spawner>() != null).ToList();
		Assert.Equal(spawners.Count, spawned.Count);
		Assert.All(spawners, s => Assert.Single(spawned, o => o.transform.position == s.transform.position));
	}

	[Fact] public void HaterChasesAndTurnsWhileOthersOutsideTheAreaWait() {
		Play();
		var hater = Put("Hater", 0, 6);
		var neg = Put("Neg", 0, -6);
		Frames(30);
		Assert.True(hater.transform.position.y < 6);
		Assert.True(hater.transform.rotation.z < -0.5f);
		Assert.Equal(new Vector3(0, -6, 0), neg.transform.position);
		Assert.Equal(25, hater.GetComponent<AI_Enemy>().moveSpeed);
		Assert.Equal(500, neg.GetComponent<AI_Enemy>().moveSpeed);
	}

	[Fact] public void EnteringTheAreaChangesHealthAndRadiusByTag() {
		var health = Play();
		// Far from the spawners, an object put two units to the right overlaps the area trigger (2
		// + 0.5) but not the player's own circle (0.5 + 0.5).
		health.transform.position = new Vector3(50, 0, 0);
		var area = GameObject.FindObjectOfType<PlayerTriggerPoint>().GetComponent<CircleCollider2D>();
		// Rows run in order on the same player, so the health numbers are cumulative: 9, 8, 9,
		// then 10, while the radius grows to 4 and then 6.
		foreach (var (tag, number, radius) in new[] { ("Hater", 9, 2f), ("Neg", 8, 2f), ("Pos", 9, 4f), ("Shine", 10, 6f) }) {
			var obj = Put(tag, 52, 0);
			Frames(1);
			Assert.Equal(number, health.healthNumber);
			Assert.Equal(radius, area.radius);
			Assert.True(obj.GetComponent<AI_Enemy>().closeEnough);
		}
		var other = Put("Pos", 50, 0);
		// A copy whose tag is not tracked must leave health and radius as they were and stay in
		// the scene.
		other.tag = "Other";
		Frames(1);
		Assert.Equal(10, health.healthNumber);
		Assert.Equal(6, area.radius);
		Assert.True(Live(other));
	}

	[Fact] public void TouchingThePlayerRemovesTheObjectAndPlaysItsSound() {
		var pickup = Play().GetComponent<AI_Pickup>();
		Frames(1);
		Assert.True(pickup.background.isPlaying);
		foreach (var (tag, sound) in new[] { ("Hater", pickup.haterSound), ("Neg", pickup.negSound), ("Pos", pickup.posSound), ("Shine", pickup.shineSound) }) {
			// At half a unit away, the object's circle overlaps the player's body (0.5 < 0.5 +
			// 0.5), so a collision is raised and not only the trigger.
			var obj = Put(tag, 0.5f, 0);
			Frames(1);
			Assert.True(sound.isPlaying);
			Assert.False(Live(obj));
		}
	}

	[Fact] public void TextAndFillFollowHealthAndTheSliderHoldsToMax() {
		var health = Play();
		foreach (var (number, colour) in new[] { (9, Color.magenta), (10, Color.blue), (15, Color.yellow), (20, Color.green), (25, Color.yellow) }) {
			health.healthNumber = number;
			Frames(1);
			// The text shows healthNumber minus 10, so 25 gives "15" and 9 gives "-1".
			Assert.Equal((number - 10).ToString(), health.healthText.text);
			Assert.Equal(colour, health.healthSlider.fillRect.GetComponent<Image>().color);
			Assert.Equal(System.Math.Min(number, 20), health.healthSlider.value);
		}
	}

	[Fact] public void DestroyFuncRemovesTheObjectAfterOneSecond() {
		Play();
		var obj = new GameObject("Pos");
		obj.AddComponent<DestroyGameObject>().DestroyFunc();
		// Each frame is 0.02 s, so one second takes 50 frames; after 49 the object remains, and
		// two more frames pass the wait even if float sums land just short of one second.
		Frames(49);
		Assert.True(Live(obj));
		Frames(2);
		Assert.False(Live(obj));
	}
}
