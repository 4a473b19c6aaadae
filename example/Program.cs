// The host's part: builds one scene in code, plays it on the engine stand-in's frame loop and prints
// what the scripts did.
//   dotnet run --project example -- SCENE [N] [WxH]
// SCENE is menu, loading or level; N is Menu.Levelnumber for loading, Menu.Trainnumber for level.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static int Main(string[] args) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		int n = 1;
		for (int i = 1; i < args.Length; i++) {
			string[] size = args[i].Split('x');
			if (size.Length == 2) {
				Screen.width = int.Parse(size[0]);
				Screen.height = int.Parse(size[1]);
			} else
				n = int.Parse(args[i]);
		}
		switch (args.Length > 0 ? args[0] : "") {
			case "menu":
				MenuScene.Play();
				return 0;
			case "level":
				LevelScene.Play(n);
				return 0;
			case "loading":
				LoadingScene.Play(n);
				return 0;
			default:
				Console.Error.WriteLine("usage: dotnet run --project example -- menu|loading|level [N] [WxH]");
				return 2;
		}
	}

	// A GUITexture at (x, y) of the screen with an inset of w x h pixels.
	public static GameObject Texture(string name, float x, float y, float w, float h) {
		GameObject texture = new GameObject(name);
		texture.transform.position = new Vector3(x, y, 0);
		texture.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, w, h);
		return texture;
	}

	public static string Inset(Transform t) => $"{t.guiTexture.pixelInset.width}x{t.guiTexture.pixelInset.height}";
}
