// The host's part: the scenes as Unity's would hold them, built from code. Every GUIStyle field
// of a script gets a blank style named after the field, every AudioSource field a silent source;
// missing art stays blank.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Each entry is a builder that Engine.LoadLevel calls by name after clearing the old scene.
	/// The three map scenes differ only in the map number handed to the ship controllers.
	/// </summary>
	public static void Register () {
		Engine.scenes["menu"] = Menu;
		Engine.scenes["select_map"] = () => Fill(new GameObject("select_map").AddComponent<select_map>());
		for (int n = 1; n <= 3; n++) {
			// The lambdas run after the loop has ended, when n is 4, so each one needs its own
			// copy; otherwise every map scene would build map 4.
			int map = n;
			Engine.scenes["map_" + n] = () => Map(map);
		}
	}

	static void Menu () {
		GameObject go = new GameObject("menu");
		menu m = go.AddComponent<menu>();
		m.price_ship = new int[] { 300, 800, 1500, 3000 };
		// These arrays are sized before Fill, which fills only arrays that already exist. This
		// gives five styles named ships[0] to ships[4] and six named star[0] to star[5].
		m.ships = new GUIStyle[5];
		m.star = new GUIStyle[6];
		Fill(m);
		// Fill runs once per script, because it reads only the fields of the script it is given.
		sendnike nick = go.AddComponent<sendnike>();
		Fill(nick);
		// The nickname server; by default the stand-in on this machine.
		nick.urlsendnick = Environment.GetEnvironmentVariable("NICKSERVER_URL") ?? "http://127.0.0.1:8765/sendnick.php";
	}

	/// <summary>
	/// Builds one race scene: a camera following five ships, a generator holding prefabs for docks,
	/// bridge, pirates and pickups, three tile anchors, and two walls far down the track.
	/// </summary>
	static void Map (int map) {
		GameObject camera = new GameObject("camera");
		posCamera follow = camera.AddComponent<posCamera>();
		follow.ship = new GameObject[5];
		follow.target = new Transform[5];
		follow.height = 5;
		follow.distance = -12;
		camera.transform.position = new Vector3(0, 25, -12);
		for (int i = 0; i < 5; i++) {
			// All five ships start on the same spot; they differ only in name and id_ship.
			GameObject ship = Box("ship_" + i, "Player", new Vector3(1.5f, 2, 4));
			ship.transform.position = new Vector3(0, 20, 0);
			Rigidbody body = ship.AddComponent<Rigidbody>();
			body.mass = 0.1f;
			body.drag = 0.6f;
			ShipController controller = ship.AddComponent<ShipController>();
			controller.map = map;
			controller.id_ship = i;
			controller.strelka_kompas = new GUIStyle[4];
			Fill(controller);
			controller.animation_body = Child(new GameObject("body_" + i), ship, Vector3.zero);
			controller.animation_body.AddComponent<Animation>();
			// The magnet box is 30 long and centred 8 ahead of the ship along z, so it reaches
			// from 7 behind to 23 ahead.
			controller.magnet_radius = Child(Box("magnet_radius_" + i, "Untagged", new Vector3(14, 10, 30)), ship, new Vector3(0, 0.1f, 8));
			controller.magnet_radius.AddComponent<magnet>();
			controller.magnet_radius.SetActive(false);
			ship.AddComponent<GameShip>();
			ship.AddComponent<ShipHull>();
			ship.AddComponent<ShipSail>();
			// The magnet box and each ship are left inactive, so Engine runs none of their scripts
			// and tests none of their boxes until something activates them.
			ship.SetActive(false);
			follow.ship[i] = ship;
			follow.target[i] = ship.transform;
		}

		GameObject generator = new GameObject("generator");
		generations_contenet content = generator.AddComponent<generations_contenet>();
		content.dock_1 = new GameObject[] { Dock("dock_1a", new Vector3(8, 4, 6)), Dock("dock_1b", new Vector3(8, 4, 6)) };
		content.dock_2 = new GameObject[] { Dock("dock_2a", new Vector3(6, 4, 6)), Dock("dock_2b", new Vector3(6, 4, 6)) };
		content.dock_3 = new GameObject[] {
			Dock("dock_3a", new Vector3(1.5f, 4, 1.5f), new Vector3(-2.5f, 0, 0), new Vector3(2.5f, 0, 0)),
			Dock("dock_3b", new Vector3(3, 4, 1.5f), new Vector3(3.5f, 0, 0)),
			Dock("dock_3c", new Vector3(3, 4, 1.5f), new Vector3(-3.5f, 0, 0))
		};
		content.dock_4 = new GameObject[] { Dock("dock_4a", new Vector3(5, 4, 3), new Vector3(-2.5f, 0, 0)), Dock("dock_4b", new Vector3(5, 4, 3), new Vector3(2.5f, 0, 0)) };

		GameObject bridge = Box("bridge", "Untagged", new Vector3(30, 10, 4));
		// Overlaps are tested from position plus center, so the bridge's trigger lies 15 units
		// behind it along z, while the gate child sits on the bridge itself.
		bridge.GetComponent<BoxCollider>().center = new Vector3(0, 0, -15);
		bridge.AddComponent<open_bridge>();
		bridge.AddComponent<dest_object>().bridge = true;
		GameObject gate = Child(Box("bridge_gate", "crashed", new Vector3(12, 4, 2)), bridge, Vector3.zero);
		Animation lift = bridge.AddComponent<Animation>();
		lift.clipTarget = gate.transform;
		lift.clipMove = new Vector3(0, 20, 0);
		// Prefab takes the bridge and its gate child out of the scene, so neither is simulated
		// until copied.
		content.bridge = new GameObject[] { Prefab(bridge) };

		GameObject pirates = Box("pirates", "crashed", new Vector3(1.5f, 4, 3));
		Rigidbody sail = pirates.AddComponent<Rigidbody>();
		sail.mass = 0.05f;
		sail.drag = 0.5f;
		pirates.AddComponent<move_pirates>();
		content.pirates = Prefab(pirates);
		content.coin = Pickup<coin>("coin", "coin", new Vector3(1, 2, 1));
		content.magnet = Pickup<add_magnet>("magnet", "Untagged", new Vector3(1.5f, 2, 1.5f));
		content.key = Pickup<add_key>("key", "key", new Vector3(1.5f, 2, 1.5f));
		content.calm = Pickup<add_calm>("calm", "calm", new Vector3(1.5f, 2, 1.5f));
		content.anchor = Pickup<anchor>("anchor", "anchor", new Vector3(1.5f, 2, 1.5f));
		GameObject effect = new GameObject("anchor_effect");
		effect.AddComponent<destroy>().timer_dest = 1;
		// The effect is a separate prefab, not inside the anchor, so each copy of the anchor still
		// points at this same effect prefab rather than at a copy of it.
		content.anchor.GetComponent<anchor>().effect_desroy = Prefab(effect);

		gener_map tiles = generator.AddComponent<gener_map>();
		tiles.map = new Transform[3];
		for (int i = 0; i < 3; i++) {
			tiles.map[i] = new GameObject("tile_" + i).transform;
			// Tile i stands 274.3 further along z: 0, 274.3 and 548.6.
			tiles.map[i].position = new Vector3(0, 19, 274.3f * i);
		}

		// Unlike the prefabs, these two walls and the exit stay in the scene: deactivation at z
		// 1500, the teleport at z 1900, and its exit at z 10.
		Box("deactivation", "Untagged", new Vector3(30, 10, 2)).AddComponent<deactive_generation>().transform.position = new Vector3(0, 20, 1500);
		GameObject exit = new GameObject("teleport_exit");
		exit.transform.position = new Vector3(0, 20, 10);
		teleport portal = Box("teleport", "Untagged", new Vector3(30, 10, 2)).AddComponent<teleport>();
		portal.transform.position = new Vector3(0, 20, 1900);
		portal.teleport_exit = exit;
	}

	// A dock: the root holds dest_object and a track-wide gate trigger, each child the obstacle.
	static GameObject Dock (string name, Vector3 size, params Vector3[] offsets) {
		GameObject dock = Box(name + "_gate", "Untagged", new Vector3(30, 10, 2));
		dock.AddComponent<dest_object>();
		// With no offsets, one obstacle sits at the gate's centre, which is the path dock_1 and
		// dock_2 take; the other docks place one or two obstacles to the sides.
		foreach (Vector3 offset in offsets.Length > 0 ? offsets : new Vector3[] { Vector3.zero }) {
			Child(Box(name, "crashed", size), dock, offset);
		}
		return Prefab(dock);
	}

	/// <summary>
	/// Each pickup is a trigger box carrying one script T, taken out of the scene as a prefab.
	/// </summary>
	static GameObject Pickup<T> (string name, string tag, Vector3 size) where T : MonoBehaviour, new() {
		GameObject go = Box(name, tag, size);
		go.AddComponent<T>();
		return Prefab(go);
	}

	/// <summary>
	/// Every box is a trigger, so Engine reports each new overlap with it as OnTriggerEnter, never
	/// as OnCollisionEnter.
	/// </summary>
	static GameObject Box (string name, string tag, Vector3 size) {
		GameObject go = new GameObject(name);
		go.tag = tag;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = true;
		return go;
	}

	/// <summary>
	/// Parenting comes first, so the offset is measured from the parent.
	/// </summary>
	static GameObject Child (GameObject child, GameObject parent, Vector3 offset) {
		child.transform.parent = parent.transform;
		child.transform.localPosition = offset;
		return child;
	}

	/// <summary>
	/// Returns the same object, now out of Engine.objects together with all its children, so it
	/// serves only as a source for Instantiate.
	/// </summary>
	static GameObject Prefab (GameObject go) {
		Engine.MakePrefab(go);
		return go;
	}

	// Blank styles named after their fields (arrays: name and index) and a silent audio source.
	static void Fill (MonoBehaviour script) {
		// GetFields with no flags returns public fields only, so private GUIStyle or AudioSource
		// fields stay unset.
		foreach (FieldInfo f in script.GetType().GetFields()) {
			// A single style that is already set is kept, but every element of a sized array is
			// replaced, whether set or not.
			if (f.FieldType == typeof(GUIStyle) && f.GetValue(script) == null) {
				f.SetValue(script, new GUIStyle { name = f.Name });
			} else if (f.FieldType == typeof(GUIStyle[])) {
				GUIStyle[] styles = (GUIStyle[])f.GetValue(script);
				for (int i = 0; styles != null && i < styles.Length; i++) { styles[i] = new GUIStyle { name = f.Name + "[" + i + "]" }; }
			} else if (f.FieldType == typeof(AudioSource)) {
				// The first AudioSource field adds a source and any later ones find it, so all
				// such fields of the script share one source.
				f.SetValue(script, script.GetComponent<AudioSource>() ?? script.gameObject.AddComponent<AudioSource>());
			}
		}
	}
}
