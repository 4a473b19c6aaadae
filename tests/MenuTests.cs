/*
 * Builds the menu scene and checks its scripts: the camera tour driven by static Menu flags,
 * screen sleep and wheel spin, the settings panel slide, the mute button, texture scaling and the
 * finger and arrow hints.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests {
	/// <summary>
	/// Views the random camera change may land on; camview5 and camviewtop are reached only through
	/// flags.
	/// </summary>
	static readonly string[] Views = { "camview2", "camview3", "camview4" };

	[Fact]
	public void MenucamHoldsTheIntroThenChangesViewAndFollowsTheUpgradeAndLevelFlags() {
		MenuScene.Build();
		// The intro view holds past 12 s and has changed by 14 s.
		Host.Run(12);
		Assert.Equal("Intro", MenuScene.Nearest());
		Host.Run(2);
		Assert.Contains(MenuScene.Nearest(), Views);
		Menu.isupgrade = true;
		Host.Run(2);
		Assert.Equal("camview5", MenuScene.Nearest());
		Menu.isupgrade = false;
		Menu.inlevel = true;
		Host.Run(1);
		Transform camera = GameObject.Find("Main Camera").transform;
		Vector3 top = GameObject.Find("camviewtop").transform.position;
		// One frame should leave 1 - 2*deltaTime of the gap, e.g. 0.96 for a 0.02 s frame, as if
		// moving 2*deltaTime of the way each frame.
		float gap = (top - camera.position).magnitude;
		Host.Frame();
		Assert.Equal(1 - 2 * Time.deltaTime, (top - camera.position).magnitude / gap, 3);
		Host.Run(4);
		Assert.Equal("camviewtop", MenuScene.Nearest());
	}

	[Fact]
	public void MenucamAfterACompletedLevelChangesAt6sAndEvery7sPicksOnlyViewsTwoToFour() {
		MenuScene.Build();
		Menu.islevelcomplete = true;
		Transform camera = GameObject.Find("Main Camera").transform;
		Vector3 start = camera.position;
		// The first change comes between 5.9 s and 7 s, then the view is sampled 20 times, 7 s
		// apart.
		Host.Run(5.9f);
		Assert.Equal(start, camera.position);
		Host.Run(1.1f);
		for (int change = 0; change < 20; change++, Host.Run(7))
			Assert.Contains(MenuScene.Nearest(), Views);
	}

	[Fact]
	public void MenumoveKeepsTheScreenAwakeAndSpinsTheWheelFromTheSecondFrame() {
		MenuScene.Build();
		Rigidbody wheel = GameObject.Find("Wheel").GetComponent<Rigidbody>();
		Host.Frame();
		// -1 is SleepTimeout.NeverSleep; the wheel is still on the first frame and reaches 50 on
		// the second.
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.Equal(0, wheel.angularVelocity.magnitude);
		Host.Frame();
		Assert.Equal(50, wheel.angularVelocity.magnitude, 3);
		Assert.True(Physics.GetIgnoreLayerCollision(0, 8));
		Assert.False(Physics.GetIgnoreLayerCollision(8, 8));
	}

	static void AssertPanel(string[] names, float[] x, float[] y) {
		for (int i = 0; i < names.Length; i++)
			Assert.Equal(new Vector3(x[i], y[i], 0), GameObject.Find(names[i]).transform.position);
	}

	[Fact]
	public void SettingsSlidesThePanelInThenOut() {
		MenuScene.Build();
		string[] names = MenuScene.Panel;
		// Starting x and y are recorded before any frame, so axes the slide leaves alone can be
		// compared.
		float[] x = names.Select(n => GameObject.Find(n).transform.position.x).ToArray(), y = names.Select(n => GameObject.Find(n).transform.position.y).ToArray();
		Host.Frame();
		Settings.mee.Settingsup();
		Host.Run(3.3f);
		// Entries 3 and 5 slide along x, the others along y.
		AssertPanel(names, new[] { x[0], x[1], x[2], 0.6f, x[4], 0.2f, x[6], x[7] }, new[] { 0.2f, 0.88f, 0, y[3], 0.025f, y[5], 0.18f, 0.92f });
		Assert.Equal(0.5f, GameObject.Find("Bribevia").guiTexture.color.a);
		Assert.Equal(1, GameObject.Find("Facebook").guiTexture.color.a);
		Settings.mee.Settingsdown();
		Host.Run(0.85f);
		// Slid out, the y entries sit at plus or minus 1.5 and Bribevia is fully transparent.
		AssertPanel(names, new[] { x[0], x[1], x[2], 1.29f, x[4], -0.68f, x[6], x[7] }, new[] { -1.5f, 1.5f, -1.5f, y[3], -1.5f, y[5], -1.5f, 1.5f });
		Assert.Equal(0, GameObject.Find("Bribevia").guiTexture.color.a);
	}

	[Fact]
	public void MuteTogglesOnClicksOnItsTextureAndIgnoresClicksBesideIt() {
		MenuScene.Build();
		Host.Frame();
		GUITexture sound = GameObject.Find("Sound").guiTexture;
		// Viewport position turned into pixels plus 10 px on each axis to land on the texture; the
		// third click, 10 px left of the origin, changes nothing.
		Vector3 on = new Vector3(sound.transform.position.x * Screen.width + 10, sound.transform.position.y * Screen.height + 10, 0);
		foreach ((Vector3 click, float volume, string texture) in new[] { (on, 0f, "Mute"), (on, 1f, "Unmute"), (on - new Vector3(20, 0, 0), 1f, "Unmute") }) {
			Host.Click(click);
			Host.Frame();
			Assert.Equal(volume, AudioListener.volume);
			Assert.Equal(texture, sound.texture.name);
		}
	}

	[Fact]
	public void TexturescaleRescalesItsChildrenFromThe1280Layout() {
		Screen.width = 640;
		Screen.height = 360;
		MenuScene.Build();
		Host.Frame();
		// At half the 1280 width the button's inset is 128 by 64.
		Assert.Equal(new Rect(0, 0, 128, 64), GameObject.Find("Playbutton").guiTexture.pixelInset);
	}

	// How far the value ranges over a few frames.
	static float Range(System.Func<float> value) {
		float low = float.MaxValue, high = float.MinValue;
		// Samples twice per pass over eight passes with a frame after each; 0 means the value
		// never moved.
		for (int i = 0; i < 8; i++, Host.Frame()) {
			low = System.Math.Min(low, value());
			high = System.Math.Max(high, value());
		}
		return high - low;
	}

	[Fact]
	public void FistlevelBobsAndFadesTheFingerFrom5sOnAndRelocateMovesItAway() {
		MenuScene.Build();
		Host.Frame();
		GameObject finger = GameObject.Find("Finger");
		tweenTexture.mee.Fistlevel();
		// Before 5 s the finger is still and opaque; later it bobs over 0.2 in y at alpha 0.4.
		Host.Run(4.85f);
		Assert.Equal(0, Range(() => finger.transform.position.y));
		Assert.Equal(1, finger.guiTexture.color.a);
		Host.Run(30);
		Assert.Equal(0.2f, Range(() => finger.transform.position.y), 3);
		Assert.Equal(0.4f, finger.guiTexture.color.a, 3);
		// Relocate acts at once, without a frame.
		tweenTexture.mee.Relocate();
		Assert.Equal(new Vector3(100, 0, 0), finger.transform.position);
	}

	[Fact]
	public void TweenagainShakesAlongXAndFadesAfter1s() {
		MenuScene.Build();
		Host.Frame();
		Transform arrow = GameObject.Find("Arrow").transform;
		tweentexture1.mee.tweenagain();
		// Still opaque at 0.9 s.
		Host.Run(0.9f);
		Assert.Equal(1, arrow.guiTexture.color.a);
		Host.Run(30);
		Assert.Equal(0.1f, Range(() => arrow.position.x), 3);
		Assert.Equal(0.4f, arrow.guiTexture.color.a, 3);
	}
}
