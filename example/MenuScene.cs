/*
 * Builds the menu scene in code and plays it: button insets and wheel spin on the first frame, the
 * marker the camera nears at set times and under the Menu flags, the settings panel with its sound
 * toggle, and two GUI tweens. Build resets Menu's three flags and places named markers and
 * GUITextures. Play advances time with Host.Run and Until and reads positions, insets, alpha and
 * volume back after each step. Play relies on Build, because Host.Clear resets the scene, the
 * time, the volume and the click.
 */
using System;
using System.Linq;
using UnityEngine;

public static class MenuScene {
	public static readonly string[] Markers = { "Intro", "camview2", "camview3", "camview4", "camview5", "camviewtop" };
	// The settings panel starts out of sight, where Settingsdown puts it.
	public static readonly string[] Panel = { "Bribevia", "Footerup", "Footerdown", "Sound", "Setmoregames", "Sethome", "Facebook", "Settingstitle" };
	/// <summary>
	/// PanelX and PanelY give each Panel entry's screen fraction by index, so the three arrays must
	/// keep the same length and order.
	/// </summary>
	static readonly float[] PanelX = { 0.5f, 0.5f, 0.5f, 1.29f, 0.7f, -0.68f, 0.8f, 0.5f };
	static readonly float[] PanelY = { -1.5f, 1.5f, -1.5f, 0.05f, -1.5f, 0.05f, -1.5f, 1.5f };

	public static void Build() {
		Host.Clear();
		Menu.islevelcomplete = Menu.isupgrade = Menu.inlevel = false;
		new GameObject("Body_Main01").tag = "Playerbody";
		float[,] at = { { 0, 2, -15 }, { 15, 4, 0 }, { -15, 4, 0 }, { 0, 4, 15 }, { 10, 12, 10 }, { 0, 30, 0 } };
		for (int i = 0; i < Markers.Length; i++)
			new GameObject(Markers[i]).transform.position = new Vector3(at[i, 0], at[i, 1], at[i, 2]);
		new GameObject("Front").transform.position = new Vector3(0, 1, 5);
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 2, -25);
		camera.AddComponent<Camera>();
		camera.AddComponent<Menucam>();
		GameObject wheel = new GameObject("Wheel");
		wheel.AddComponent<Rigidbody>();
		wheel.AddComponent<Menumove>();
		for (int i = 0; i < Panel.Length; i++)
			Program.Texture(Panel[i], PanelX[i], PanelY[i], 64, 64);
		// Bribevia and Facebook start fully transparent.
		GameObject.Find("Bribevia").guiTexture.color = GameObject.Find("Facebook").guiTexture.color = new Color(1, 1, 1, 0);
		mute1 mute = GameObject.Find("Sound").AddComponent<mute1>();
		mute.Mute = new Texture2D { name = "Mute" };
		mute.guiTexture.texture = mute.Unmute = new Texture2D { name = "Unmute" };
		new GameObject("Settings").AddComponent<Settings>();
		// Texturescale is added while Buttons has no children, so its Awake, which AddComponent
		// sends, sees none. Both buttons are parented before the first Host.Frame sends Start.
		Transform buttons = new GameObject("Buttons").AddComponent<Texturescale>().transform;
		Program.Texture("Playbutton", 0.4f, 0.4f, 256, 128).transform.parent = buttons;
		Program.Texture("Storebutton", 0.4f, 0.2f, 320, 96).transform.parent = buttons;
		Program.Texture("Finger", 0.5f, 0.3f, 64, 64).AddComponent<tweenTexture>();
		Program.Texture("Arrow", 0.4f, 0.6f, 64, 64).AddComponent<tweentexture1>();
		new GameObject("Store").AddComponent<JStore>();
	}

	// The marker that the camera stands nearest to.
	public static string Nearest() {
		Vector3 camera = GameObject.Find("Main Camera").transform.position;
		// OrderBy is stable, so on a tie the marker listed earlier wins. Every marker must be
		// active, because Find gives null otherwise.
		return Markers.OrderBy(m => (GameObject.Find(m).transform.position - camera).magnitude).First();
	}

	static void Until(float seconds) {
		// Runs frames until Time.time reaches an absolute time. A time already passed gives a
		// negative frame count, so no frames run. After Play's first frame and three more,
		// Time.time is 4/60, so Until(1) runs 56 frames.
		Host.Run(seconds - Time.time);
	}

	static void PrintPanel(string when) {
		foreach (string name in Panel) {
			GameObject item = GameObject.Find(name);
			Console.WriteLine($"Settings {when}: {name} at {item.transform.position}, alpha {item.guiTexture.color.a}");
		}
	}

	public static void Play() {
		Build();
		Transform buttons = GameObject.Find("Buttons").transform;
		foreach (Transform t in buttons)
			Console.WriteLine($"Texturescale: {t.name} inset before {Program.Inset(t)}");
		Host.Frame();
		foreach (Transform t in buttons)
			Console.WriteLine($"Texturescale: {t.name} inset after {Program.Inset(t)}");
		Console.WriteLine("JStore: stands in the scene and has started");
		Rigidbody wheel = GameObject.Find("Wheel").GetComponent<Rigidbody>();
		Console.WriteLine($"Menumove: sleepTimeout {Screen.sleepTimeout}, wheel spin after the first frame {wheel.angularVelocity.magnitude}");
		// Three times deltaTime rounds to exactly three frames.
		Host.Run(3 * Time.deltaTime);
		Console.WriteLine($"Menumove: wheel spin three frames later {wheel.angularVelocity.magnitude}; layers 0/8 ignore {Physics.GetIgnoreLayerCollision(0, 8)}, 8/8 ignore {Physics.GetIgnoreLayerCollision(8, 8)}");
		foreach (float seconds in new[] { 1f, 12, 14, 21 }) {
			Until(seconds);
			Console.WriteLine($"Menucam at {seconds} s: headed to {Nearest()}");
		}
		Menu.isupgrade = true;
		Host.Run(2);
		Console.WriteLine($"Menucam with Menu.isupgrade: headed to {Nearest()}");
		Menu.isupgrade = false;
		Menu.inlevel = true;
		Host.Run(5);
		Console.WriteLine($"Menucam with Menu.inlevel: headed to {Nearest()}");

		Settings.mee.Settingsup();
		Host.Run(3.5f);
		PrintPanel("3.5 s after Settingsup");
		GameObject sound = GameObject.Find("Sound");
		// This is the pixel centre of Sound's 64×64 inset at its current position. HitTest puts
		// the inset's corner at position × screen size, so adding 32 lands mid-button. At 1280×720
		// with Sound at x 0.5, that gives 672.
		Vector3 onSound = new Vector3(sound.transform.position.x * Screen.width + 32, sound.transform.position.y * Screen.height + 32, 0);
		// Two clicks land on the button, then one lands 100 px to the left, which is 68 px left of
		// the inset's edge and misses. Each click holds for one Host.Frame, because Frame clears
		// the click at its end.
		foreach (Vector3 click in new[] { onSound, onSound, onSound - new Vector3(100, 0, 0) }) {
			Host.Click(click);
			Host.Frame();
			Console.WriteLine($"mute1: click at {click} ({(sound.guiTexture.HitTest(click) ? "on" : "beside")} Sound): volume {AudioListener.volume}, texture {sound.guiTexture.texture.name}");
		}
		Settings.mee.Settingsdown();
		Host.Run(1);
		PrintPanel("1 s after Settingsdown");

		float start = Time.time;
		tweenTexture.mee.Fistlevel();
		GameObject finger = GameObject.Find("Finger");
		// Prints every frame from 4.95 s after Fistlevel to just under 5.12 s, which is about ten
		// frames.
		for (Until(start + 4.95f); Time.time < start + 5.12f; Host.Frame())
			Console.WriteLine($"tweenTexture: {Time.time - start:0.00} s after Fistlevel: Finger y {finger.transform.position.y:0.###}, alpha {finger.guiTexture.color.a}");
		tweenTexture.mee.Relocate();
		Console.WriteLine($"tweenTexture: after Relocate Finger at {finger.transform.position}");

		start = Time.time;
		tweentexture1.mee.tweenagain();
		GameObject arrow = GameObject.Find("Arrow");
		// Rounding to whole frames puts each group of three times on consecutive frames: 30, 31
		// and 32 frames after start, then 63, 64 and 65.
		foreach (float seconds in new[] { 0.5f, 0.52f, 0.53f, 1.05f, 1.07f, 1.08f }) {
			Until(start + seconds);
			Console.WriteLine($"tweentexture1: {Time.time - start:0.00} s after tweenagain: x {arrow.transform.position.x:0.###}, alpha {arrow.guiTexture.color.a}");
		}
	}
}
