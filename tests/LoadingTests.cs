/*
 * Builds the loading scene for level 3 on a 640x360 screen, checks the layout after one frame,
 * then checks that Level3 loads once between 0.9 s and 1.1 s.
 */
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoadingTests {
	[Fact]
	public void LoadingScalesTheScreenThenLoadsTheLevelAfterTheStreamWait() {
		Screen.width = 640;
		Screen.height = 360;
		LoadingScene.Build(3);
		Host.Frame();
		Assert.Equal(new Vector3(0.72f, 0.05f, 50), GameObject.Find("Loadingtexat").transform.position);
		Assert.Equal(new Rect(0, 0, 640, 360), GameObject.Find("Loadingbg").guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 128, 64), GameObject.Find("Loadinglogo").guiTexture.pixelInset);
		// At 0.9 s nothing is loaded and the train is partway across.
		Host.Run(0.9f);
		Assert.Null(Application.loadedLevelName);
		Assert.InRange(GameObject.Find("Loadingtrain").transform.position.x, 0.05f, 0.59f);
		Host.Run(0.2f);
		Assert.Equal("Level3", Application.loadedLevelName);
		// A later Levelnumber change triggers no second load.
		Menu.Levelnumber = 4;
		Host.Run(1.1f);
		Assert.Equal("Level3", Application.loadedLevelName);
	}
}
