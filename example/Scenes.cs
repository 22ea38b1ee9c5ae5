/*
 * Builds scenes of GUI objects and script components for the game's scripts to run on, and turns
 * each text command into one frame of input. Start sets screen, platform and the engine's scene
 * callback before loading, so it must run before Play; every later level load also goes through
 * Build. Play sets Input fields or static flags, then runs Engine.Frame, which clears the input
 * again, and Show lists the active GUI textures and texts.
 */
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Read by Ride on every level build, so it is set before the first load.
	/// </summary>
	static bool phone;

	public static void Start(int scene, int width, int height, bool onPhone) {
		Screen.width = width;
		Screen.height = height;
		phone = onPhone;
		Application.platform = phone ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		// Engine.Load calls this callback without a null check, so it must be set before Load.
		Engine.sceneLoaded = Build;
		Engine.Load(scene);
	}

	public static bool Play(string line) {
		string[] word = line.Split(' ');
		float x = 0, y = 0;
		// True only for exactly three words with two numbers: "tap 500 400" gives x 500 and y 400,
		// while "tap 500" falls through to return false.
		bool point = word.Length == 3 && float.TryParse(word[1], out x) && float.TryParse(word[2], out y);
		KeyCode key;
		// Engine.Frame empties touches afterwards, so a tap lasts one frame and leaves the mouse
		// position where it was.
		if (point && word[0] == "tap") Input.touches = new Touch[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) } };
		else if (point && (word[0] == "move" || word[0] == "click")) {
			Input.mousePosition = new Vector2(x, y);
			Input.mouseDown = word[0] == "click";
		}
		else if (word.Length == 2 && word[0] == "key" && System.Enum.TryParse(word[1], out key)) Input.keyDown = key;
		else if (line == "finish") BodyTriggerJS.finish = true;
		else if (line == "crash") Motorcycle_ControllerJS.crashed = true;
		else if (line != "") return false;
		Engine.Frame();
		return true;
	}

	public static string Show() {
		// FindObjectsOfType skips inactive objects, so hidden screens appear only once activated;
		// a line reads like "  brake 878,150 110x120 blank".
		string screen = "scene " + Application.loadedLevel + "\n";
		foreach (GUITexture t in Object.FindObjectsOfType(typeof(GUITexture))) {
			Rect r = t.pixelInset;
			screen += "  " + t.gameObject.name + " " + r.x + "," + r.y + " " + r.width + "x" + r.height + " " + t.texture.name + "\n";
		}
		foreach (GUIText t in Object.FindObjectsOfType(typeof(GUIText))) {
			screen += "  " + t.gameObject.name + " \"" + t.text + "\" size " + t.fontSize + "\n";
		}
		return screen;
	}

	/// <summary>
	/// Scene 0 is the title and 21 the level menu; every other number, not only 1 to 20, builds a
	/// ride level.
	/// </summary>
	static void Build(int level) {
		if (level == 0) Texture("background", null, 0, 0, 1024, 768).AddComponent<menu_bg_resize>();
		else if (level == 21) Child("levelSelect", null).AddComponent<select_level_menu>().loadingScreen = Hidden(Texture("loadingScreen", null, 0, 0, 1024, 768));
		else Ride();
	}

	static void Ride() {
		BodyTriggerJS.finish = false;
		Motorcycle_ControllerJS.crashed = false;
		GameObject bike = Child("Motorcycle", null);
		bike.AddComponent<Motorcycle_ControllerJS>().forMobile = phone;
		bike.AddComponent<BodyTriggerJS>();
		// The collider spans the whole screen, so any on-screen mouse position hovers over the
		// level and any Physics.Raycast starting on screen hits it.
		Child("level", null).AddComponent<Collider>().rect = new Rect(0, 0, Screen.width, Screen.height);
		GameObject controls = Child("MobileControlsManager", null);
		controls.AddComponent<mobileControls>();
		Texture("brake", controls, 878, 150, 110, 120);
		Texture("throttle", controls, 878, 15, 110, 120);
		Texture("left", controls, 15, 22, 120, 120);
		Texture("right", controls, 170, 22, 120, 120);
		Texture("undo", controls, 908, 670, 95, 95);
		Texture("ollie", controls, 90, 150, 120, 120);
		Texture("esc", controls, 15, 670, 95, 95);
		GameObject caption = Child("caption", null);
		caption.AddComponent<GUIText>().text = "Bewege den Motorradfahrer mit den Pfeiltasten";
		caption.AddComponent<iphoneText>();
		GameObject menu = Child("inGameMenu", null);
		inGameMenuManagerNew manager = menu.AddComponent<inGameMenuManagerNew>();
		manager.WinScreen = WinScreen("WinScreen", menu, "finishedLevel");
		manager.WinScreenLastLevel = WinScreen("WinScreenLastLevel", menu, "nextLevel");
		// Restart, menu and next are 200x100 at x 112, 412 and 712 from y 334, so "click 212 384"
		// lands on restart.
		manager.RestartScreen = Hidden(Child("RestartScreen", menu));
		Texture("restart", manager.RestartScreen, 112, 334, 200, 100).AddComponent<inGameMenuButton>().restartButton = true;
		Texture("menu", manager.RestartScreen, 412, 334, 200, 100).AddComponent<inGameMenuButton>().menuButton = true;
		Texture("next", manager.RestartScreen, 712, 334, 200, 100).AddComponent<inGameMenuButton>().nextButton = true;
	}

	static GameObject WinScreen(string name, GameObject menu, string picture) {
		GameObject screen = Hidden(Child(name, menu));
		screen.AddComponent<inGameMenuManager>().firstLevel = new Texture2D { name = "firstLevel" };
		Texture(picture, screen, 0, 0, 1024, 768);
		return screen;
	}

	static GameObject Texture(string name, GameObject parent, float x, float y, float width, float height) {
		GameObject o = Child(name, parent);
		GUITexture t = o.AddComponent<GUITexture>();
		t.pixelInset = new Rect(x, y, width, height);
		t.texture = new Texture2D { name = "blank" };
		return o;
	}

	static GameObject Child(string name, GameObject parent) {
		GameObject o = new GameObject(name);
		// Children of a hidden object count as inactive, and Engine.Load removes only roots,
		// taking their children with them.
		if (parent != null) o.transform.parent = parent.transform;
		return o;
	}

	static GameObject Hidden(GameObject o) {
		o.SetActive(false);
		return o;
	}
}
