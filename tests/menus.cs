/*
 * Tests that level-select buttons open according to the saved level counts, that a chapter button
 * loads its scene and records the chapter, and that the music object survives scene changes. Saved
 * values are always set before load, so the scene starts from them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class menus : scene_test {

	static bool open (string button) {
		return find(button).GetComponent<Button>().interactable && !find(button).transform.GetChild(1).gameObject.activeSelf;
	}

	[Fact]
	public void level_select_unlocks_by_progress_and_a_button_starts_its_chapter () {
		PlayerPrefs.SetInt("level", 1);
		load(1);
		// With level 1 saved, c12 is open and c13 is still shut.
		Assert.True(open("c12"));
		Assert.False(open("c13"));
		run("click close_all close_all");
		Assert.True(find("mission").activeSelf);
		Assert.False(find("c11").activeSelf);
		run("click loader loadchapter 12");
		Assert.Equal("chapter12", SceneManager.GetActiveScene().name);
		Assert.Equal(12, PlayerPrefs.GetInt("chapter"));
	}

	[Fact]
	public void level_selects_cap_at_their_button_count () {
		PlayerPrefs.SetInt("level", 9);
		PlayerPrefs.SetInt("level2", 4);
		load(1);
		Assert.True(open("c19"));
		load(2);
		Assert.True(open("c24"));
	}

	[Fact]
	public void scene_navigation_keeps_the_music () {
		load(0);
		GameObject music = find("music");
		run("click loader loadlevel2");
		Assert.Equal("level2", SceneManager.GetActiveScene().name);
		Assert.Same(music, find("music"));
		run("click menu mainmenu");
		Assert.Equal("garage", SceneManager.GetActiveScene().name);
		// Back in garage, the same music object is still a root.
		Assert.Contains(music, Engine.Roots);
	}
}
