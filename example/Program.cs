// The engine's part: the build settings' scenes laid out in code, the input and the frames.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// The order matters: prefabs[0] to prefabs[3] become the hater, neg, pos and star objects of
	/// every spawner, and the output counts live copies per tag in this order.
	/// </summary>
	static string[] tags = { "Hater", "Neg", "Pos", "Shine" };

	public static void RegisterScenes() {
		Application.levels["Menu"] = () => new GameObject().AddComponent<PlayButton>();
		Application.levels["Scene1"] = () => {
			var player = new GameObject("Player");
			player.AddComponent<Rigidbody2D>();
			player.AddComponent<CircleCollider2D>();
			player.AddComponent<PlayerMovement>();
			var health = player.AddComponent<PlayerHealth>();
			var hud = new GameObject();
			health.healthSlider = hud.AddComponent<Slider>();
			health.healthSlider.fillRect = hud.AddComponent<RectTransform>();
			hud.AddComponent<Image>();
			health.healthText = hud.AddComponent<Text>();
			var pickup = player.AddComponent<AI_Pickup>();
			// Every public AudioSource field of AI_Pickup gets its own AudioSource on the player,
			// found by reflection.
			foreach (var field in typeof(AI_Pickup).GetFields().Where(f => f.FieldType == typeof(AudioSource)))
				field.SetValue(pickup, player.AddComponent<AudioSource>());
			var area = new GameObject();
			// Parenting makes the trigger area follow the player, since its position is kept
			// relative to the player's.
			area.transform.parent = player.transform;
			var circle = area.AddComponent<CircleCollider2D>();
			circle.radius = 2;
			circle.isTrigger = true;
			area.AddComponent<PlayerTriggerPoint>().playerObj = player;
			// Prefabs stay out of the scene, so the tag counts and any tag lookups see only
			// spawned copies.
			var prefabs = tags.Select(tag => new GameObject(tag, true)).ToArray();
			foreach (var prefab in prefabs) {
				prefab.AddComponent<Rigidbody2D>();
				prefab.AddComponent<CircleCollider2D>();
				prefab.AddComponent<AI_Enemy>();
			}
			for (int i = 0; i < 6; i++) {
				var spawner = new GameObject().AddComponent<Spawn_Spawner>();
				// Lays out two rows of three: i = 0 gives (-4, 4, 0) and i = 4 gives (0, -4, 0).
				spawner.transform.position = new Vector3(i % 3 * 4 - 4, i < 3 ? 4 : -4, 0);
				spawner.haterObj = prefabs[0];
				spawner.negObj = prefabs[1];
				spawner.posObj = prefabs[2];
				spawner.starObj = prefabs[3];
			}
		};
	}

	public static void Main() {
		RegisterScenes();
		Application.LoadLevel("Menu");
		// A line is either "play" or "h v n": the two axis values, then a number of frames to
		// step.
		for (string line; (line = System.Console.ReadLine()) != null;) {
			var words = line.Split(' ');
			if (words[0] == "play") {
				GameObject.FindObjectOfType<PlayButton>().PlayBtn();
			} else {
				Input.axes["Horizontal"] = float.Parse(words[0]);
				Input.axes["Vertical"] = float.Parse(words[1]);
				for (int i = int.Parse(words[2]); i > 0; i--) Application.Step();
			}
			// In Menu there is no PlayerHealth, so only the level name and time are printed.
			var health = GameObject.FindObjectOfType<PlayerHealth>();
			System.Console.WriteLine(Application.loadedLevelName + " time " + Time.time + (health == null ? "" : " position " + health.transform.position
				+ " health " + health.healthNumber + " text " + health.healthText.text + " fill " + health.healthSlider.fillRect.GetComponent<Image>().color
				+ string.Concat(tags.Select(tag => " " + tag + " " + GameObject.FindGameObjectsWithTag(tag).Length)) + " played"
				+ string.Concat(typeof(AI_Pickup).GetFields().Where(f => f.GetValue(health.GetComponent<AI_Pickup>()) is AudioSource { isPlaying: true }).Select(f => " " + f.Name))));
		}
	}
}
