/*
 * Builds a level scene for a chosen train number, advances the clock with Host.Frame and Host.Run,
 * and checks the level scripts: signal timing, train selection, spawn placement, physics settings,
 * passenger groups, the other train's trigger and the camera gizmo. Static flags such as
 * frontcheck.TrafficSignal and Move.finishcount are set directly.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests {
	/// <summary>
	/// Names of the Finishpoint's direct children that are themselves active, in child order.
	/// </summary>
	static string[] ActiveTrains() => GameObject.Find("Finishpoint").transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name).ToArray();

	[Fact]
	public void SignalTurnsGreen13sAfterTheTrainStandsInFrontOfIt() {
		LevelScene.Build(1);
		Host.Frame();
		SignalChecking signal = GameObject.Find("Signal").GetComponent<SignalChecking>();
		// Arrays are red, green, yellow: after the first frame only red is lit.
		Assert.Equal(new[] { true, false, false }, new[] { signal.RedLight.activeSelf, signal.GreenLight.activeSelf, signal.YellowLight.activeSelf });
		frontcheck.TrafficSignal = true;
		// 12 s and 14 s bracket the 13 s switch.
		Host.Run(12);
		Assert.False(SignalChecking.GreenSignalIsActivated);
		Assert.True(signal.RedLight.activeSelf);
		Host.Run(2);
		Assert.Equal(new[] { false, true, false }, new[] { signal.RedLight.activeSelf, signal.GreenLight.activeSelf, signal.YellowLight.activeSelf });
		Assert.True(SignalChecking.GreenSignalIsActivated);
	}

	[Fact]
	public void TrainfinishpointKeepsOnlyTheChosenTrainAndNoneForAnUnknownNumber() {
		LevelScene.Build(4);
		Host.Frame();
		Assert.Equal(new[] { "Train4" }, ActiveTrains());
		// 7 matches no child, so every train ends up inactive.
		LevelScene.Build(7);
		Host.Frame();
		Assert.Empty(ActiveTrains());
	}

	[Fact]
	public void TraininstantiationPlacesACopyOfTheChosenPrefabAtItsSpawnPoint() {
		LevelScene.Build(4);
		// Checked straight after Build, with no frame run.
		GameObject copy = GameObject.Find("Train4(Clone)");
		Assert.Equal(new Vector3(0, 0, 40), copy.transform.position);
		Assert.Equal(Quaternion.Euler(0, 180, 0), copy.transform.rotation);
	}

	[Fact]
	public void TyrecheckRaisesTheSpinCapAndSetsTheLayerRules() {
		LevelScene.Build(1);
		Host.Frame();
		Assert.Equal(50, GameObject.Find("Tyre").GetComponent<Rigidbody>().maxAngularVelocity);
		// Layer 0 against 8 is ignored, while 8 against 8 still collides.
		Assert.True(Physics.GetIgnoreLayerCollision(0, 8));
		Assert.False(Physics.GetIgnoreLayerCollision(8, 8));
	}

	[Fact]
	public void EachFinishcountSendsItsPassengersWalkingThenHidesThem() {
		LevelScene.Build(1);
		Host.Frame();
		GameObject[] passengers = LevelScene.Passengers;
		// Group 0 walks at speed 1, later groups at 0.75.
		float[] speeds = { 1, 0.75f, 0.75f };
		for (int group = 0; group < 3; group++) {
			Move.finishcount = group + 1;
			Host.Run(1);
			Animation walk = passengers[group].animation;
			// One second after its finishcount a group has reached z 1.5, while later groups still
			// stand at 0.
			Assert.Equal(1.5f, passengers[group].transform.position.z, 3);
			Assert.Equal((speeds[group], true, WrapMode.Loop), (walk["Z_SUIT2"].speed, walk.isPlaying, walk.wrapMode));
			Assert.All(passengers.Skip(group + 1), p => Assert.Equal(0, p.transform.position.z));
			// The renderer under passengers[1] is off for the first group and on from the second.
			Assert.Equal(group > 0, passengers[1].transform.FindChild("default").GetComponent<SkinnedMeshRenderer>().enabled);
			Assert.True(passengers[group].activeSelf);
			// 2.5 s after the count the group is hidden.
			Host.Run(1.5f);
			Assert.False(passengers[group].activeSelf);
		}
	}

	[Fact]
	public void PassengersLeaveTrainsOtherThanOneFourAndSix() {
		LevelScene.Build(2);
		Host.Frame();
		Assert.All(LevelScene.Passengers, p => Assert.False(p.activeSelf));
	}

	[Fact]
	public void TheOtherTrainMovesOnlyOnceThePlayerEntersTheTrigger() {
		LevelScene.Build(1);
		Transform other = GameObject.Find("Othertrain").transform;
		// Another collider leaves the train at (20, 0, 0); only the player starts it moving.
		Host.Run(1);
		LevelScene.Enter("Crate");
		Host.Run(1);
		Assert.Equal(new Vector3(20, 0, 0), other.position);
		LevelScene.Enter("Player");
		Host.Run(1);
		Assert.Equal(5, other.position.z, 3);
	}

	[Fact]
	public void TheSelectedCameraMarksPixel100OnTheNearClipPlane() {
		Screen.width = 1280;
		Screen.height = 720;
		LevelScene.Build(1);
		Host.Frame();
		// Gizmo output is captured by redirecting Console.Out, which is restored before asserting.
		TextWriter stdout = Console.Out;
		StringWriter drawn = new StringWriter();
		Console.SetOut(drawn);
		GameObject.Find("Camera").SendMessage("OnDrawGizmosSelected");
		Console.SetOut(stdout);
		// RGBA(1, 0.92, 0.016, 1) is Unity's Color.yellow.
		Assert.Equal("Gizmos: RGBA(1, 0.92, 0.016, 1) sphere at (-0.26, 0.875, -9.7), radius 0.1", drawn.ToString().Trim());
	}
}
