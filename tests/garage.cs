/*
 * Checks the garage scene through the console commands. Each test loads a scene and drives it with
 * command lines like those a player types. It then reads objects, components and PlayerPrefs to
 * check the result. Several tests reload the garage, or load race scene 11 afterwards, to show
 * that a choice survives a load.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class garage : scene_test {

	[Fact]
	public void first_launch_writes_the_defaults_once () {
		load(0);
		Assert.Equal(3, PlayerPrefs.GetInt("difficulty"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("sound_music"));
		Assert.Equal(2, PlayerPrefs.GetInt("quality"));
		Assert.Equal(1, PlayerPrefs.GetInt("tire_index"));
		// quality is changed after the first load, so the second load must leave it as set instead
		// of writing the default 2 again.
		PlayerPrefs.SetInt("quality", 0);
		load(0);
		Assert.Equal(0, PlayerPrefs.GetInt("quality"));
	}

	[Fact]
	public void next_and_previous_car_wrap_and_the_race_spawns_the_choice () {
		load(0);
		// With car_index at 0, stepping back wraps to the last of the seven cars, 16-z4 at index
		// 6. next then wraps to 1-m3 at index 0.
		run("click ui pre");
		Assert.Equal("16-z4(Clone)", car.name);
		run("click ui next");
		Assert.Equal("1-m3(Clone)", car.name);
		run("click ui next");
		Assert.Equal("2-m3(Clone)", car.name);
		// Each change detaches and destroys the previous car, so parent keeps one child.
		Assert.Equal(1, find("parent").transform.childCount);
		// Scene 11 builds a race, whose spawner reads the same car_index.
		load(11);
		Assert.Equal("2-m3(Clone)", car.name);
	}

	[Fact]
	public void paint_tyre_and_smoke_colours_change () {
		load(0);
		// The materials are taken before the clicks, so the checks see the changes made to these
		// same shared instances.
		Material paint = car.GetComponent<change_material>().car_material;
		Material tyre = find("fr").transform.GetChild(1).GetComponent<tire_color>().color_of_tire;
		Material smoke = find("blcol").GetComponent<smoke_color>().smoke;
		Color[] before = { paint.color, tyre.color, smoke.color };
		run("click ui car_color", "click ui change_tire_color", "click smoke change_smoke_color");
		Assert.NotEqual(before[0], paint.color);
		Assert.NotEqual(before[1], tyre.color);
		Assert.NotEqual(before[2], smoke.color);
	}

	[Fact]
	public void tyre_model_changes_wrap_and_are_kept () {
		load(0);
		Assert.Equal("tire2(Clone)", child("fr", 1));
		// With three tyre prefabs, the step after tire2 wraps to tire0. br still has two children,
		// its smoke object and one tyre, so the old tyre was replaced rather than kept.
		run("click ui change_tire");
		Assert.Equal("tire0(Clone)", child("br", 1));
		Assert.Equal(2, find("br").transform.childCount);
		// A key counts only during the next frame, so each key is followed by "frames 1".
		run("key L", "frames 1");
		Assert.Equal("tire1(Clone)", child("fl", 1));
		run("key K", "frames 1");
		Assert.Equal(1, find("fl").transform.childCount);
		load(0);
		Assert.Equal("tire0(Clone)", child("bl", 1));
	}

	[Fact]
	public void spoiler_shows_the_saved_one_steps_and_is_kept_per_car () {
		// Spoiler choices are kept per car, under the car's prefab name followed by spoiler.
		PlayerPrefs.SetInt("1-m3spoiler", 3);
		load(0);
		Assert.Equal("spoiler3(Clone)", child("spoilers", 0));
		run("click ui change_spo");
		Assert.Equal("spoiler4(Clone)", child("spoilers", 0));
		Assert.Equal(4, PlayerPrefs.GetInt("1-m3spoiler"));
		run("click ui next", "frames 1");
		// 2-m3 has no saved spoiler, so it shows spoiler0.
		Assert.Equal("spoiler0(Clone)", child("spoilers", 0));
		// 18 is the last filled slot of the nineteen spoiler prefabs, so after leaving 2-m3 and
		// coming back, one step wraps to spoiler0 and the old spoiler is gone.
		PlayerPrefs.SetInt("2-m3spoiler", 18);
		run("click ui pre", "frames 1", "click ui next", "frames 1", "click ui change_spo");
		Assert.Equal("spoiler0(Clone)", child("spoilers", 0));
		Assert.Equal(1, find("spoilers").transform.childCount);
	}

	[Fact]
	public void engine_upgrade_adds_25_a_press () {
		load(0);
		run("click ui upgrade", "click ui upgrade");
		// enginePower starts at 100, so two presses of 25 give 150.
		Assert.Equal(150f, car.GetComponent<VehicleController2017>().enginePower);
		Assert.Equal(1, PlayerPrefs.GetInt("powerchanged"));
	}

	[Fact]
	public void gear_count_and_rev_limiter_load_and_save_per_car () {
		// The keys are the car's prefab name followed by -gear or -cut, and a cut of 1 shows the
		// limiter switched on.
		PlayerPrefs.SetInt("1-m3-gear", 4);
		PlayerPrefs.SetInt("1-m3-cut", 1);
		load(0);
		Assert.Equal(4f, find("gear_slider").GetComponent<Slider>().value);
		Assert.True(find("cutter").GetComponent<Toggle>().isOn);
		Assert.Equal(5000f, rcc.maxEngineRPM);
		run("set gear_slider 6", "set cutter off", "click gears gear_count");
		Assert.Equal(6, PlayerPrefs.GetInt("1-m3-gear"));
		Assert.Equal(0, PlayerPrefs.GetInt("1-m3-cut"));
		Assert.Equal(7500f, rcc.maxEngineRPM);
		Assert.Equal(6, rcc.totalGears);
		Assert.Equal("6", find("gear_text").GetComponent<Text>().text);
		// Sending Start again makes the gear panel read the new car's values; 2-m3 has none saved
		// and shows 5 gears with the limiter off.
		run("click ui next", "click gears Start");
		Assert.Equal(5f, find("gear_slider").GetComponent<Slider>().value);
		Assert.False(find("cutter").GetComponent<Toggle>().isOn);
	}

	[Fact]
	public void gearbox_choice_is_kept_for_the_race () {
		load(0);
		Assert.True(RCC_Settings.Instance.autoReverse);
		// Manual is saved as gear 1, and the race built in scene 11 reads it back.
		run("set auto_toggle off", "click gearbox change");
		Assert.Equal(1, PlayerPrefs.GetInt("gear"));
		Assert.True(find("manual").activeSelf);
		Assert.False(find("auto").activeSelf);
		load(11);
		Assert.False(find("auto_toggle").GetComponent<Toggle>().isOn);
		Assert.False(RCC_Settings.Instance.useAutomaticGear);
		Assert.False(RCC_Settings.Instance.autoReverse);
		Assert.True(find("manual").activeSelf);
	}

	[Fact]
	public void garage_switches_control_off_and_keeps_the_lights () {
		load(0);
		// The same car prefab has control switched off in the garage and switched on in a race.
		Assert.False(rcc.canControl);
		Assert.True(find("lights").activeSelf);
		load(11);
		Assert.True(rcc.canControl);
		Assert.False(find("lights").activeSelf);
	}

	[Fact]
	public void menu_sound_buttons_switch_music_and_sound () {
		load(0);
		Image music = find("music_icon").GetComponent<Image>();
		Image sound = find("sound_icon").GetComponent<Image>();
		AudioSource source = find("music").GetComponent<AudioSource>();
		Assert.Equal("m_on", music.sprite.name);
		run("click sound change_music");
		Assert.Equal("m_off", music.sprite.name);
		Assert.Equal(0f, source.volume);
		run("click sound change_music");
		Assert.Equal(1f, source.volume);
		run("click sound change_sound");
		Assert.Equal("s_off", sound.sprite.name);
		Assert.Equal(0f, AudioListener.volume);
		// Muted, the music button does nothing; unmuting flips the music too.
		run("click sound change_music");
		Assert.Equal(1f, PlayerPrefs.GetFloat("sound_music"));
		run("click sound change_sound");
		Assert.Equal("s_on", sound.sprite.name);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("m_off", music.sprite.name);
		load(0);
		Assert.Equal("m_off", find("music_icon").GetComponent<Image>().sprite.name);
		// Off since the scene started, music comes back at full volume.
		run("click sound change_music");
		Assert.Equal(1f, PlayerPrefs.GetFloat("sound_music"));
	}

	[Fact]
	public void settings_panel_sets_and_saves_the_volumes () {
		load(0);
		// settings is hidden when the garage loads, and set and click reach active objects only,
		// so the panel is opened first.
		run("open settings", "set master on", "click settings mute");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0f, PlayerPrefs.GetFloat("sound_mute"));
		run("set music_slider 0.3", "click settings change_music", "set sfx_slider 0.4", "click settings change_sfx");
		Assert.Equal(0.3f, find("camera").GetComponent<AudioSource>().volume);
		Assert.Equal(0.4f, find("sfx2").GetComponent<AudioSource>().volume);
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("sound_sfx"));
		load(0);
		Assert.True(find("master").GetComponent<Toggle>().isOn);
		Assert.Equal(0.4f, find("sfx_slider").GetComponent<Slider>().value);
	}

	[Fact]
	public void ads_show_a_banner_and_one_full_screen_ad_per_load () {
		// The ad plug-in prints what it shows, so standard output is captured here and restored
		// before the checks.
		TextWriter console = System.Console.Out;
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		load(0);
		run("click ads ShowBanner", "click ads ShowGecis", "click ads ShowGecis");
		System.Console.SetOut(console);
		Assert.Contains("ad: banner Banner at TOP_CENTER", output.ToString());
		// ShowGecis is sent twice, but only one interstitial line may appear.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output.ToString(), "ad: interstitial"));
	}

	[Fact]
	public void ornament_joint_follows_the_current_car () {
		load(0);
		run("frames 31");
		Assert.Same(car.GetComponent<Rigidbody>(), find("ornament").GetComponent<CharacterJoint>().connectedBody);
		run("click ui next", "frames 31");
		Assert.Same(car.GetComponent<Rigidbody>(), find("ornament").GetComponent<CharacterJoint>().connectedBody);
	}

	[Fact]
	public void menus_are_hidden_on_open () {
		load(0);
		Assert.False(find("settings").activeSelf);
		Assert.True(find("main_menu").activeSelf);
		// tuning starts inactive, so open finds it through the full object list, and its scripts
		// first wake when it is opened.
		run("open tuning");
		Assert.False(find("main_menu").activeSelf);
	}
}
