/*
 * Builds the loading screen's GUITextures and a loading component that holds the logo and bar
 * group. Play prints the insets and positions before and after the first frame, then steps 0.25 s
 * at a time until a level is loaded.
 */
using System;
using UnityEngine;

public static class LoadingScene {
	public static void Build(int levelnumber) {
		Host.Clear();
		Menu.Levelnumber = levelnumber;
		Program.Texture("Loadingtexat", 0, 0, 256, 32);
		Program.Texture("Loadingbg", 0, 0, 0, 0);
		Program.Texture("Loadingtrain", 0, 0.1f, 256, 128);
		Transform group = new GameObject("Loadinggroup").transform;
		Program.Texture("Loadinglogo", 0.3f, 0.5f, 256, 128).transform.parent = group;
		Program.Texture("Loadingbar", 0.25f, 0.3f, 640, 48).transform.parent = group;
		// Loadinggroup is set after loading's Awake and before its Start.
		new GameObject("Loading").AddComponent<loading>().Loadinggroup = group;
	}

	public static void Play(int levelnumber) {
		Build(levelnumber);
		Transform group = GameObject.Find("Loadinggroup").transform;
		foreach (Transform t in group)
			Console.WriteLine($"{t.name} inset before: {Program.Inset(t)}");
		Host.Frame();
		Console.WriteLine($"Loadingtexat at {GameObject.Find("Loadingtexat").transform.position}");
		Console.WriteLine($"Loadingbg inset: {Program.Inset(GameObject.Find("Loadingbg").transform)} (screen {Screen.width}x{Screen.height})");
		foreach (Transform t in group)
			Console.WriteLine($"{t.name} inset after: {Program.Inset(t)}");
		// The loop ends only when some script calls Application.LoadLevel, because Host.Clear set
		// the name back to null.
		while (Application.loadedLevelName == null) {
			Host.Run(0.25f);
			Console.WriteLine($"{Time.time:0.00} s: Loadingtrain x {GameObject.Find("Loadingtrain").transform.position.x:0.###}");
		}
		Console.WriteLine($"loaded {Application.loadedLevelName}");
	}
}
