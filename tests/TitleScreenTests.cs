using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TitleScreenTests {
	[Fact]
	public void BackgroundCoversTheScreenLoadsTheMenuOnClickAndEscapeQuits() {
		Engine.Reset();
		Screen.width = 800;
		Screen.height = 600;
		GUITexture background = null;
		Engine.sceneLoaded = level => {
			if (level == 0) {
				GameObject o = new GameObject("background");
				background = o.AddComponent<GUITexture>();
				background.pixelInset = new Rect(0, 0, 1024, 768);
				o.AddComponent<menu_bg_resize>();
			}
		};
		Engine.Load(0);
		Engine.Frame();
		Assert.Equal(new Rect(0, 0, 800, 600), background.pixelInset);
		Input.keyDown = KeyCode.Escape;
		Engine.Frame();
		Assert.True(Engine.quit);
		Input.mousePosition = new Vector2(790, 590);
		Input.mouseDown = true;
		Engine.Frame();
		Assert.Equal(21, Application.loadedLevel);
	}
}
