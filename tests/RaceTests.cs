/*
 * Plays runs on map 1 through Game, which starts each race from the menu and can empty the track,
 * set the wind and place prefab copies ahead of the ship. The tests then read the ship, the track
 * and PlayerPrefs directly, some private fields through reflection. Static fields such as
 * distance, key_kol and sum_objects_bonus are set and read between steps, so these tests depend on
 * the assembly attribute that turns off parallel runs.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// A run on map 1, started from the menu and played through the terminal.
public class RaceTests
{
	[Fact]
	public void R1_the_chosen_ship_is_followed_speeds_up_and_the_HUD_shows_the_run () {
		Game g = Game.Race("id_ship=2 buy_ship_2=1 player_coin=7 key=3 anchor=2 calm=1 magnet=4");
		Assert.True(Game.Find("ship_2").activeSelf);
		Assert.False(Game.Find("ship_0").activeSelf);
		// Wind power 0 leaves only the ship's own speed-up: it ends between 45 and 55, at least 10
		// above the reading at 1 s.
		g.Wind(2, 0);
		g.Do("wait 1");
		int early = g.Speed;
		g.Do("wait 4");
		Assert.InRange(g.Speed, Math.Max(early + 10, 45), 55);
		// The camera stays 12 units behind the ship, to two decimals, and the labels show the
		// distance and the coins, keys and bonuses from the prefs.
		Assert.Equal(g.Ship.transform.position.z - 12, Game.Find("camera").transform.position.z, 2);
		Assert.Matches("Label \\(365,36,128,72\\) text \"[1-9]\\d+ m.\"", g.screen);
		Assert.Contains("Label (121,120,128,72) text \"7\"", g.screen);
		Assert.Contains("Label (102,192,128,72) text \"3\"", g.screen);
		Assert.Contains("icon_ancor \"2\"", g.screen);
		Assert.Contains("icon_calm \"1\"", g.screen);
		Assert.Contains("icon_magnet \"4\"", g.screen);
		// Wind direction 2 shows compass frame 1.
		Assert.Contains("strelka_kompas[1]", g.screen);
		Assert.Contains("text \"Wind force\"", g.screen);
		Assert.Contains("ship_2 [Player]", g.screen);
	}

	[Fact]
	public void R2_keys_wheel_and_tilt_steer_within_the_track_and_the_heading_eases_back () {
		Game g = Game.EmptyRace("id_ship=1 buy_ship_1=1 upgrades_control_1=5");
		g.Do("wait 2");
		// At control upgrade 5, one second of the d key turns the ship 5 to 40 degrees and moves
		// it right. Holding the right wheel stops it at x 5, and 3 s later the heading is back
		// within 2.5 degrees.
		g.Do("key d 1");
		Assert.True(g.Ship.transform.position.x > 0.5f);
		Assert.InRange(g.Ship.transform.rotation.eulerAngles.y, 5, 40);
		g.Do("hold 1100 600 3");
		Assert.Equal(5, g.Ship.transform.position.x);
		g.Do("wait 3");
		Assert.InRange(g.Ship.transform.rotation.eulerAngles.y, 0, 2.5f);
		g.Do("hold 150 600 2");
		Assert.True(g.Ship.transform.position.x < 4);

		// Control 1 steers by tilt, so no wheel is drawn, and a tilt of -0.5 moves the ship left.
		g = Game.EmptyRace("control=1");
		Assert.DoesNotContain("wheel_right", g.Do("wait 2"));
		g.Do("tilt -0.5");
		g.Do("wait 1.5");
		Assert.True(g.Ship.transform.position.x < -0.5f);
	}

	[Fact]
	public void R3_wind_pushes_the_ship_its_way_with_its_force () {
		Game g = Game.EmptyRace();
		// Power 11 draws three wind-force marks and power 3 draws one; direction 2 pushes the ship
		// right and direction 4 pushes it back left.
		g.Wind(2, 11);
		g.Do("wait 2");
		Assert.Contains("strelka_kompas[1]", g.screen);
		Assert.Equal(3, g.screen.Split('\n').Count(l => l.Contains("wind_force \"\"")));
		float x = g.Ship.transform.position.x;
		Assert.True(x > 0.5f);
		g.Wind(4, 3);
		g.Do("wait 0.02");
		Assert.Equal(1, g.screen.Split('\n').Count(l => l.Contains("wind_force \"\"")));
		g.Wind(4, 11);
		g.Do("wait 3");
		Assert.True(g.Ship.transform.position.x < x - 0.5f);
	}

	[Fact]
	public void R4_anchor_slows_the_ship_for_3_and_a_half_upgrade_seconds () {
		Game g = Game.EmptyRace("anchor=1 upgrades_anchor_0=2");
		int before = Game.SpeedOn(g.Do("wait 3"));
		// With upgrade 2 the anchor uses up the only anchor, is still on after 3.9 s and is off by
		// 4.2 s, and it drops the speed by more than 10.
		g.Do("click 637 650");
		g.Do("wait 3.9");
		Assert.Equal(0, Game.Int("anchor"));
		Assert.True(g.Speed < before - 10);
		Assert.True(Game.Get<bool>(g.Ship, "ancor"));
		g.Do("wait 0.3");
		Assert.False(Game.Get<bool>(g.Ship, "ancor"));

		g = Game.Race();
		// Without anchors the button shows Not available and does nothing.
		Assert.Contains("status \"Not available\"", g.screen);
		g.Do("click 637 650");
		Assert.False(Game.Get<bool>(g.Ship, "ancor"));
	}

	[Fact]
	public void R5_calm_uses_one_and_stops_the_wind () {
		Game g = Game.Race("calm=2");
		g.Wind(2, 7);
		// The first click uses one of two calms and hides the wind marks; a second click during
		// the calm uses none.
		g.Do("click 528 650");
		g.Do("wait 0.02");
		Assert.Equal(1, Game.Int("calm"));
		Assert.Contains("text \"Calm\"", g.screen);
		Assert.DoesNotContain("wind_force \"\"", g.screen);
		g.Do("click 528 650");
		Assert.Equal(1, Game.Int("calm"));
	}

	[Fact]
	public void R6_magnet_pulls_a_coin_in_for_5_s () {
		Game g = Game.EmptyRace("magnet=1");
		// The magnet uses the only one and shows its radius, which is off again after 5.1 s in
		// all.
		g.Do("click 748 650");
		g.Do("wait 0.1");
		Assert.Equal(0, Game.Int("magnet"));
		Assert.True(g.Ship.magnet_radius.activeInHierarchy);
		// The two coins fill the magnet's last slots; both are still pulled in.
		magnet.id_target = 18;
		// Coins 4 units to either side and 20 ahead are both collected within 3 s, taking
		// player_coin from 0 to 2.
		g.Put(g.Track.coin, 4, 20);
		g.Put(g.Track.coin, -4, 20);
		g.Do("wait 3");
		Assert.Equal(2, Game.Int("player_coin"));
		g.Do("wait 2");
		Assert.False(g.Ship.magnet_radius.activeInHierarchy);
	}

	[Fact]
	public void R7_pickups_add_one_each_and_a_bonus_left_goes_away () {
		Game g = Game.EmptyRace();
		generations_contenet t = g.Track;
		g.Put(t.coin, 0, 10);
		g.Put(t.key, 0, 14);
		g.Put(t.magnet, 0, 18);
		g.Put(t.anchor, 0, 22);
		g.Put(t.calm, 0, 26);
		GameObject left = g.Put(t.calm, 20, 10);
		// With the count set to 5, the pickups take it to 1, and the calm left at x 20 takes it to
		// 0 when it is removed, between 24.5 and 25.5 s.
		generations_contenet.sum_objects_bonus = 5;
		g.Do("wait 5");
		foreach (string item in new[] { "player_coin", "key", "magnet", "anchor", "calm" }) {
			Assert.Equal(1, Game.Int(item));
		}
		Assert.Equal(1, generations_contenet.sum_objects_bonus);
		g.Do("wait 19.5");
		Assert.True(left);
		g.Do("wait 1");
		Assert.False(left);
		Assert.Equal(0, generations_contenet.sum_objects_bonus);
	}

	[Fact]
	public void R8_track_makes_at_most_5_ahead_removes_them_passed_and_loops () {
		Game g = Game.Race();
		g.Wind(1, 0);
		bool bridge = false;
		int most = 0;
		// Twenty seconds in half-second steps: there are never more than five made objects, five
		// at the peak, all from 100 behind to 400 ahead of the ship, with a bridge among them.
		// key_kol, set to 1 a quarter of the way in, is back to 0 at the end.
		for (int i = 0; i < 40; i++) {
			// The ship passes through everything here.
			foreach (GameObject o in Engine.objects.Where(o => o.tag == "crashed").ToArray()) { o.tag = "Untagged"; }
			if (i == 10) { generations_contenet.key_kol = 1; }
			g.Do("wait 0.5");
			var made = Engine.objects.Where(o => o.GetComponent<dest_object>() != null).ToList();
			most = Math.Max(most, made.Count);
			bridge |= made.Any(o => o.name == "bridge");
			Assert.InRange(made.Count, 1, 5);
			Assert.All(made, o => Assert.InRange(o.transform.position.z, g.Ship.transform.position.z - 100, g.Ship.transform.position.z + 400));
		}
		Assert.Equal(5, most);
		Assert.True(bridge);
		Assert.Equal(0, generations_contenet.key_kol);
		Assert.Equal(822.9f, Game.Find("tile_0").transform.position.z, 1);

		g.ClearTrack();
		generations_contenet.deactive_generation = false;
		// At z 1498 generation stops and the generated count stays the same; at 1898 the ship is
		// moved back to z 10 to 30, and generation restarts with an object at z 100.
		g.Ship.transform.position = new Vector3(0, 20, 1498);
		int count = Game.Get<int>(g.Track, "id_generated_objects_dist");
		g.Do("wait 1");
		Assert.True(generations_contenet.deactive_generation);
		Assert.Equal(count, Game.Get<int>(g.Track, "id_generated_objects_dist"));
		g.Ship.transform.position = new Vector3(0, 20, 1898);
		g.Do("wait 0.5");
		Assert.InRange(g.Ship.transform.position.z, 10, 30);
		Assert.False(generations_contenet.deactive_generation);
		Assert.Contains(Engine.objects, o => o.GetComponent<dest_object>() != null && o.transform.position.z == 100);

		// Each further map length of distance moves the next tile on.
		ShipController.distance = 1300;
		g.Do("wait 0.1");
		// The tiles sit 274.3 apart: 822.9, 1097.2 and 1371.5.
		Assert.Equal(1097.2f, Game.Find("tile_1").transform.position.z, 1);
		Assert.Equal(1371.5f, Game.Find("tile_2").transform.position.z, 1);
	}

	[Fact]
	public void R9_bridge_opens_with_a_key_and_stops_the_ship_without () {
		Game g = Game.EmptyRace("key=1");
		// A bridge 40 ahead uses the only key and lets the ship through; without a key the ship
		// crashes before the bridge.
		float z = g.Put(g.Track.bridge[0], 0, 40).transform.position.z;
		g.Do("wait 5");
		Assert.Equal(0, Game.Int("key"));
		Assert.False(Game.Get<bool>(g.Ship, "crashed"));
		Assert.True(g.Ship.transform.position.z > z + 5);

		g = Game.EmptyRace();
		z = g.Put(g.Track.bridge[0], 0, 40).transform.position.z;
		g.Do("wait 5");
		Assert.True(Game.Get<bool>(g.Ship, "crashed"));
		Assert.True(g.Ship.transform.position.z < z);
	}

	[Fact]
	public void R10_pirates_sail_at_the_ship_and_end_the_run () {
		Game g = Game.EmptyRace();
		// Pirates 60 ahead move toward the ship within 1 s and crash it within 5 s, and the crash
		// loads an interstitial ad.
		GameObject pirates = g.Put(g.Track.pirates, 0, 60);
		float z = pirates.transform.position.z;
		g.Do("wait 1");
		Assert.True(pirates.transform.position.z < z - 0.5f);
		g.Do("wait 4");
		Assert.True(Game.Get<bool>(g.Ship, "crashed"));
		Assert.Contains("ad: load interstitial", g.Printed);
	}

	[Fact]
	public void R11_crash_stops_the_ship_and_shows_the_results_and_the_record () {
		Game g = Game.EmptyRace("player_coin=10 record_distance_1=5");
		g.Put(g.Track.coin, 0, 8);
		g.Put(g.Track.dock_4[0], 2.5f, 40);
		// Polls for the crash for up to 5 s; the results come 2.7 to 3 s later, with speed 0 and
		// the rounded distance saved as the new record over 5.
		for (int i = 0; i < 20 && !Game.Get<bool>(g.Ship, "crashed"); i++) { g.Do("wait 0.25"); }
		Assert.Contains("ad: load interstitial", g.Printed);
		Assert.DoesNotContain("Finish", g.Do("wait 2.7"));
		Assert.Equal(0, g.Speed);
		g.Do("wait 0.3");
		float distance = ShipController.distance;
		Assert.Contains("status_box \"Finish\"", g.screen);
		Assert.Contains("text \"Distance: \"", g.screen);
		Assert.Contains("text \"" + Mathf.Round(distance) + " m.\"", g.screen);
		Assert.Contains("Label (537,327,551,300) text \"1\"", g.screen);
		Assert.Equal(Mathf.Round(distance), PlayerPrefs.GetFloat("record_distance_1"));
		Assert.StartsWith("== menu", g.Click("button", "Menu"));

		// A shorter run keeps the record of 9999, and Restart goes back to map 1.
		g = Game.EmptyRace("record_distance_1=9999");
		g.Put(g.Track.dock_4[0], 2.5f, 30);
		g.Do("wait 8");
		Assert.Equal(9999, PlayerPrefs.GetFloat("record_distance_1"));
		Assert.StartsWith("== map_1", g.Click("button", "Restart"));
	}

	[Fact]
	public void R12_pause_stops_time_and_offers_continue_restart_menu_and_more_games () {
		Game g = Game.Race();
		g.Do("wait 1");
		// Pause shows the banner and holds the ship still for 1 s, and Continue lets it move
		// again.
		g.Do("click 1228 37");
		Assert.Contains("ad: show banner", g.Printed);
		float z = g.Ship.transform.position.z;
		g.Do("wait 1");
		Assert.Equal(z, g.Ship.transform.position.z);
		Assert.Contains("black_phon", g.screen);
		g.Click("button", "More games");
		Assert.Contains("open url: http://play.google.com/store/apps/developer?id=ExampleStudio", g.Printed);
		g.Click("button", "Continue");
		g.Do("wait 0.5");
		Assert.True(g.Ship.transform.position.z > z);
		g.Do("click 1228 37");
		// Restart begins the map again at t 0.02, and both Restart and Menu leave the time scale
		// at 1.
		Assert.StartsWith("== map_1 t=0.02", g.Click("button", "Restart"));
		Assert.DoesNotContain("\"Restart\"", g.screen);
		Assert.Equal(1, Time.timeScale);
		g.Do("click 1228 37");
		Assert.StartsWith("== menu", g.Click("button", "Menu"));
		Assert.Equal(1, Time.timeScale);
	}
}
