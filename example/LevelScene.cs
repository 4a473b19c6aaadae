/*
 * Builds the level scene from empty objects that carry the game's components, then plays it on the
 * frame loop and prints what each component did. Build resets the shared statics Menu.Trainnumber,
 * Move.finishcount and frontcheck.TrafficSignal. Play then drives the components through those
 * statics, sent messages and elapsed frames, in a fixed order: one frame, the signal, three finish
 * counts, two trigger entries and a gizmo message. Play must start with Build, because Host.Clear
 * empties the scene and resets time.
 */
using System;
using System.Linq;
using UnityEngine;

public static class LevelScene {
	// moveto hides its passengers, so they are kept here as well as found by name.
	public static GameObject[] Passengers;

	public static void Build(int trainnumber) {
		Host.Clear();
		Menu.Trainnumber = trainnumber;
		Move.finishcount = 0;
		frontcheck.TrafficSignal = false;
		foreach (string light in new[] { "red", "grren", "orang" })
			new GameObject(light);
		new GameObject("Signal").AddComponent<SignalChecking>();
		Transform finish = new GameObject("Finishpoint").transform;
		// Each train number gets two objects with the same name: an active child of Finishpoint,
		// and an inactive object registered as the resource Trainupgrade/TrainN. The registered
		// one is inactive, so GameObject.Find, which returns only objects active in the hierarchy,
		// finds the child.
		for (int i = 1; i <= 6; i++) {
			new GameObject("Train" + i).transform.parent = finish;
			GameObject prefab = new GameObject("Train" + i);
			prefab.SetActive(false);
			Host.AddResource("Trainupgrade/Train" + i, prefab);
		}
		finish.gameObject.AddComponent<Trainfinishpoint>();
		GameObject spawn = new GameObject("Trainspawn");
		spawn.transform.position = new Vector3(0, 0, 40);
		spawn.transform.rotation = Quaternion.Euler(0, 180, 0);
		spawn.AddComponent<Traininstantiation>();
		new GameObject("Engine").AddComponent<Trainsound>();
		GameObject tyre = new GameObject("Tyre");
		tyre.AddComponent<Rigidbody>();
		tyre.AddComponent<Tyrecheck>();
		Passengers = new[] { Passenger("Man1", "character1", -2), Passenger("Incha", "character2", 0), Passenger("Man3", "character3", 2) };
		GameObject mesh = new GameObject("default");
		mesh.transform.parent = Passengers[1].transform;
		mesh.AddComponent<SkinnedMeshRenderer>().enabled = false;
		new GameObject("Player").AddComponent<Collider>().tag = "Playerbody";
		new GameObject("Crate").AddComponent<Collider>();
		GameObject other = new GameObject("Othertrain");
		other.transform.position = new Vector3(20, 0, 0);
		// Fields set after AddComponent are set after the component's Awake, which AddComponent
		// sends at once. They are set before its Start, which the first Host.Frame sends.
		other.AddComponent<Loopmove>().speed = 5;
		new GameObject("Trigger").AddComponent<traintrigger>().train = other;
		GameObject camera = new GameObject("Camera");
		camera.transform.position = new Vector3(0, 1, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<Testing>();
	}

	static GameObject Passenger(string name, string tag, float x) {
		GameObject passenger = new GameObject(name);
		// The tag is set before moveto is added, so moveto's Awake already sees it.
		passenger.tag = tag;
		passenger.transform.position = new Vector3(x, 0, 0);
		passenger.AddComponent<Animation>();
		passenger.AddComponent<moveto>().destroytime = 2;
		return passenger;
	}

	// The host's part when a collider enters the trigger.
	public static void Enter(string collider) {
		// The collider's object must be active, because GameObject.Find gives null otherwise and
		// GetComponent on it throws.
		GameObject.Find("Trigger").SendMessage("OnTriggerEnter", GameObject.Find(collider).GetComponent<Collider>());
	}

	static void PrintLights(string when) {
		SignalChecking signal = GameObject.Find("Signal").GetComponent<SignalChecking>();
		Console.WriteLine($"SignalChecking {when}: red {signal.RedLight.activeSelf}, green {signal.GreenLight.activeSelf}, yellow {signal.YellowLight.activeSelf}; GreenSignalIsActivated {SignalChecking.GreenSignalIsActivated}");
	}

	static string Names(Func<GameObject, bool> which) {
		string names = string.Join(", ", Passengers.Where(which).Select(p => p.name));
		// When nothing matches, the join gives an empty string, so the text reads none instead.
		return names == "" ? "none" : names;
	}

	public static void Play(int trainnumber) {
		Build(trainnumber);
		Host.Frame();
		Console.WriteLine($"Trainfinishpoint: active {string.Join(", ", GameObject.Find("Finishpoint").transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name))}");
		// Instantiate names a copy after its original with (Clone) added. Only Train1 to Train6
		// are registered as resources, so for any other train number Resources.Load gives null.
		GameObject copy = GameObject.Find($"Train{trainnumber}(Clone)");
		Console.WriteLine(copy ? $"Traininstantiation: {copy.name} at {copy.transform.position}, rotation {copy.transform.rotation}" : "Traininstantiation: no prefab for this train");
		Console.WriteLine($"Trainsound.mee: {Trainsound.mee.name}");
		Console.WriteLine($"Tyrecheck: maxAngularVelocity {GameObject.Find("Tyre").GetComponent<Rigidbody>().maxAngularVelocity}; layers 0/8 ignore {Physics.GetIgnoreLayerCollision(0, 8)}, 8/8 ignore {Physics.GetIgnoreLayerCollision(8, 8)}");

		PrintLights("at start");
		frontcheck.TrafficSignal = true;
		// Host.Run rounds seconds to whole frames of 1/60 s, so 12 s is 720 frames.
		Host.Run(12);
		PrintLights("12 s after TrafficSignal");
		Host.Run(2);
		PrintLights("14 s after TrafficSignal");

		Console.WriteLine($"moveto: passengers shown at start: {Names(p => p.activeSelf)}");
		// The loop variable is Move.finishcount itself, so each pass sets the count that the
		// components see during its frames. The count is 4 once the loop ends.
		for (Move.finishcount = 1; Move.finishcount <= 3; Move.finishcount++) {
			Host.Run(1);
			foreach (GameObject p in Passengers.Where(p => p.activeSelf && p.animation.isPlaying))
				Console.WriteLine($"moveto finishcount {Move.finishcount}: {p.name} ({p.tag}) walks: at {p.transform.position} 1 s later, Z_SUIT2 speed {p.animation["Z_SUIT2"].speed}, {p.animation.wrapMode}");
			Host.Run(1.5f);
			// FindChild reads the child list directly, so it still works after Incha is hidden,
			// when GameObject.Find would no longer see it. The 2.5 s in the text is the 1 s plus
			// the 1.5 s.
			Console.WriteLine($"moveto finishcount {Move.finishcount}: Incha's default mesh shown {Passengers[1].transform.FindChild("default").GetComponent<SkinnedMeshRenderer>().enabled}; hidden 2.5 s later: {Names(p => !p.activeSelf)}");
		}

		// With speed 5 and an identity rotation, Loopmove moves the train +5 on z for each second
		// of frames while it runs. About 22.5 s of frames have passed so far: one frame, then 14
		// s, then 3 × 2.5 s.
		Transform other = GameObject.Find("Othertrain").transform;
		Console.WriteLine($"traintrigger: the other train at {other.position} before anything enters");
		// The untagged Crate enters first, then the Player tagged Playerbody, each followed by 1 s
		// of frames.
		foreach (string collider in new[] { "Crate", "Player" }) {
			Enter(collider);
			Host.Run(1);
			Console.WriteLine($"traintrigger: 1 s after {collider} ({GameObject.Find(collider).tag}) entered, the other train at {other.position}");
		}

		// Console.Write leaves the line open, so the next output, such as a Gizmos line, finishes
		// it.
		Console.Write("Testing: the editor draws the selected camera's gizmos: ");
		GameObject.Find("Camera").SendMessage("OnDrawGizmosSelected");
	}
}
