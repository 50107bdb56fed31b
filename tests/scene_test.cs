using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from no saved settings and no scene, loads a scene through the player's build
/// list and drives it with the player's own commands.
/// </summary>
public abstract class scene_test {

	protected scene_test () {
		PlayerPrefs.Saved.Clear();
		Engine.Roots.Clear();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		player.setup();
	}

	protected static void load (int scene) {
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	protected static void run (params string[] lines) {
		foreach (string line in lines) {
			player.run(line);
		}
	}

	protected static GameObject find (string name) {
		return Engine.All().Find(o => o.name == name);
	}

	protected static GameObject car {
		get { return find("parent").transform.GetChild(0).gameObject; }
	}

	protected static RCC_CarControllerV3 rcc {
		get { return car.GetComponent<RCC_CarControllerV3>(); }
	}

	protected static string child (string name, int i) {
		return find(name).transform.GetChild(i).name;
	}
}
