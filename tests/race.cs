/*
 * Tests a race scene by having the car enter named objects, then checking the car controller,
 * counters, saved coins and panels. Saved tuning is set before load so the spawned car starts with
 * it. The pass and lap helpers replay the checkpoint order that the lap test shows a lap needs.
 * Counter and car are looked up again on each read, so a respawned car is the one checked.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class race : scene_test {

	static void pass (params string[] objects) {
		foreach (string o in objects) {
			// The car is looked up for each name, so a respawn partway through the list is
			// followed.
			run("enter " + o + " " + car.name);
		}
	}

	static void lap () {
		pass("cp1", "cp2", "cp3", "cp4", "cp5", "cp6", "cp7");
		// One frame passes between cp7 and the wall.
		run("frames 1");
		pass("wall", "cp0");
	}

	static lap counter {
		get { return find("lap").GetComponent<lap>(); }
	}

	[Fact]
	public void saved_tuning_reaches_the_spawned_car () {
		// The key prefix matches the spawned car's name, 1-m3; saved type 3 gives BIASED and cut 1
		// gives 5000 rpm.
		PlayerPrefs.SetInt("1-m3-wheel-type", 3);
		PlayerPrefs.SetInt("1-m3-gear", 4);
		PlayerPrefs.SetInt("1-m3-cut", 1);
		PlayerPrefs.SetInt("1-m3-steer-angle", 20);
		load(11);
		Assert.Equal(RCC_CarControllerV3.WheelType.BIASED, rcc._wheelTypeChoise);
		Assert.Equal(4, rcc.totalGears);
		Assert.Equal(5000f, rcc.maxEngineRPM);
		Assert.Equal(20f, rcc.highspeedsteerAngle);
	}

	[Theory]
	[InlineData(0, RCC_CarControllerV3.WheelType.RWD)]
	[InlineData(1, RCC_CarControllerV3.WheelType.FWD)]
	[InlineData(2, RCC_CarControllerV3.WheelType.AWD)]
	public void wheel_type_mapping_and_the_defaults (int saved, RCC_CarControllerV3.WheelType type) {
		PlayerPrefs.SetInt("1-m3-wheel-type", saved);
		load(11);
		Assert.Equal(type, rcc._wheelTypeChoise);
		// With no saved gear, cut or steer angle, the car has 5 gears, 7500 rpm and 35 degrees.
		Assert.Equal(5, rcc.totalGears);
		Assert.Equal(7500f, rcc.maxEngineRPM);
		Assert.Equal(35f, rcc.highspeedsteerAngle);
	}

	[Fact]
	public void falling_into_the_sea_respawns_the_car () {
		load(11);
		GameObject old = car;
		pass("sea");
		Assert.NotSame(old, car);
		Assert.Equal("1-m3(Clone)", car.name);
		// After the respawn, exactly one car is left under parent.
		Assert.Equal(1, find("parent").transform.childCount);
	}

	[Fact]
	public void manual_shift_buttons_set_the_flags () {
		load(11);
		run("click shifter gear_up", "click shifter gear_down");
		Assert.True(rcc.up);
		Assert.True(rcc.down);
	}

	[Fact]
	public void touch_drive_buttons_and_their_panel () {
		load(11);
		run("click drive forwardon", "click drive lefton", "click drive breakon");
		gasnadbrake drive = find("drive").GetComponent<gasnadbrake>();
		Assert.Equal(1f, drive.drive);
		Assert.Equal(-1f, drive.steer);
		// Closing and reopening the panel leaves the brake at 0.
		run("close drive", "open drive");
		Assert.Equal(0f, drive.breakk);
		run("close touch");
		Assert.False(find("gas").activeSelf);
		run("open touch");
		Assert.True(find("brake").activeSelf);
	}

	[Fact]
	public void a_lap_counts_after_checkpoint_7_and_the_wall () {
		load(11);
		// Skipping ahead to cp3 is ignored, and going back through cp2 then cp1 also leaves index
		// at 1.
		pass("cp1", "cp3");
		Assert.Equal(1, counter.index);
		pass("cp2", "cp1");
		Assert.Equal(1, counter.index);
		pass("cp2", "cp3", "cp4", "cp5", "cp6", "cp7", "wall");
		Assert.False(counter.dontgoback.GetComponent<lab_cube>().dgb);
		pass("cp0");
		// The first arrival at cp0 counts no lap; lap_count reaches 1 only after the next full
		// lap.
		Assert.Equal(0, counter.lap_count);
		lap();
		Assert.Equal(1, counter.lap_count);
	}

	[Fact]
	public void drift_mode_2_switches_the_checkpoints_off () {
		PlayerPrefs.SetInt("driftmode", 2);
		load(11);
		// In drift mode 2, cp1 does not move index off 0, and the wall's collider is disabled.
		pass("cp1");
		Assert.Equal(0, counter.index);
		Assert.False(find("wall").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void the_finish_pays_unlocks_and_stops_then_the_next_race_runs () {
		load(1);
		run("click loader loadchapter 11", "frames 1");
		// Finishing chapter 11 pays 250 coins, saves level 1, sets time scale and volume to 0 and
		// stops drifting; the next chapter then puts the time scale back to 1.
		lap();
		Assert.True(find("ok_or_cont").activeSelf);
		Assert.Equal("+250", find("coin").GetComponent<Text>().text);
		Assert.Equal(250, PlayerPrefs.GetInt("coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(find("canvas").GetComponent<DriftManager>().isDrifting);
		run("click menu mainmenu", "click loader loadlevel1", "click loader loadchapter 12", "frames 1");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void a_run_out_of_time_shows_the_other_panel_and_pays_nothing () {
		load(11);
		// A budget of 0.01 used up over 40 frames makes the finish come after time has run out.
		find("canvas").GetComponent<timer>().min = 0.01f;
		run("frames 40");
		lap();
		Assert.True(find("restart_or_cont").activeSelf);
		Assert.False(find("ok_or_cont").activeSelf);
		Assert.Equal("+0", find("coin2").GetComponent<Text>().text);
		Assert.Equal(0, PlayerPrefs.GetInt("coin"));
	}

	[Fact]
	public void pick_ups_pay_once_and_their_text_fades () {
		load(11);
		pass("easy", "normal", "hard", "easy");
		// easy, normal and hard pay 85 together; entering easy a second time adds nothing, and
		// easy ends up inactive.
		Assert.Equal(85, PlayerPrefs.GetInt("coin"));
		Assert.False(find("easy").activeSelf);
		run("frames 30");
		float alpha = find("hard_text").GetComponent<Text>().color.a;
		// After 30 frames the pick-up text is partly faded, with alpha between 0.5 and 0.9.
		Assert.InRange(alpha, 0.5f, 0.9f);
	}

	[Fact]
	public void a_pick_up_pays_nothing_to_another_tag_or_layer () {
		load(11);
		// Retagging the pick-up, or having the sea enter it rather than the car, pays nothing and
		// leaves normal active.
		find("easy").tag = "Untagged";
		pass("easy");
		run("enter normal sea");
		Assert.Equal(0, PlayerPrefs.GetInt("coin"));
		Assert.True(find("normal").activeSelf);
	}
}
