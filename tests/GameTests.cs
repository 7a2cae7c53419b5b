using System;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// One class: the engine stand-in's state is static.
public class GameTests {
	static T Add<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

	static void Frames(int n, float dt = 0.1f) {
		for (int i = 0; i < n; i++) Engine.Frame(dt);
	}

	static (int, int) StartIntro(int memory, SystemLanguage language) {
		SystemInfo.systemMemorySize = memory;
		Application.systemLanguage = language;
		Add<Intro>();
		Frames(1);
		return (PlayerPrefs.GetInt("device_range"), PlayerPrefs.GetInt("speed"));
	}

	[Fact]
	public void IntroChoosesDeviceRangeLanguageAndSpeed() {
		PlayerPrefs.SetInt("device_range_manual", 0);
		PlayerPrefs.SetInt("metrics_manual", 0);
		foreach (var l in new[] { SystemLanguage.Italian, SystemLanguage.French, SystemLanguage.German, SystemLanguage.Spanish }) {
			PlayerPrefs.SetInt("speed", 1);
			Assert.Equal((2, 0), StartIntro(2500, l));
			Assert.Equal(l.ToString(), Localization.language);
		}
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal((1, 1), StartIntro(1100, SystemLanguage.Unknown));
		Assert.Equal((0, 1), StartIntro(1099, SystemLanguage.Unknown));
		PlayerPrefs.SetInt("device_range_manual", 1);
		PlayerPrefs.SetInt("metrics_manual", 1);
		Assert.Equal((0, 1), StartIntro(4000, SystemLanguage.French));
		PlayerPrefs.SetString("lang", "German");
		StartIntro(4000, SystemLanguage.Italian);
		PlayerPrefs.SetString("lang", "");
		Assert.Equal("French", Localization.language);
	}

	[Fact]
	public void IntroActivatesMainMenuOnlyAfterTransitions() {
		Application.loadedLevelName = "Intro";
		var intro = Add<Intro>();
		intro.LoadMainMenu();
		Frames(20);
		Assert.Equal("Intro", Application.loadedLevelName);
		intro.FinishedAllTrans();
		Frames(3);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingSceneLoadsGameplayOrMainMenu() {
		foreach (var (game, scene, ads) in new[] { (1, "Gameplay", 0), (0, "MainMenu", 1) }) {
			Level.loadGame = game;
			Add<LoadGameplay>();
			Frames(2);
			Assert.Equal((scene, ads), (Application.loadedLevelName, Level.showads));
		}
	}

	[Fact]
	public void MessagesComeBackAsWritten() {
		var save = CloudSaveMessage.Deserialize(new CloudSaveMessage { xp = 120, coins = 35, level = 4, levels_info = "1;0" }.Serialize());
		Assert.Equal((120, 35, 4, "1;0"), (save.xp, save.coins, save.level, save.levels_info));
		var chat = ChatGPGS.Deserialize(new ChatGPGS { msg_id = 1, msg_text = "hi" }.Serialize());
		var trailer = ChangeTrailerGPGS.Deserialize(new ChangeTrailerGPGS { msg_id = 2, trailer = 5 }.Serialize());
		var job = NextJobGPGS.Deserialize(new NextJobGPGS { msg_id = 3, cargo = 7, dest_city = 9 }.Serialize());
		Assert.Equal((1, "hi", 2, 5, 3, 7, 9), (chat.msg_id, chat.msg_text, trailer.msg_id, trailer.trailer, job.msg_id, job.cargo, job.dest_city));
	}

	[Fact]
	public void LicensePlateIsStrippedCutSavedAndShown() {
		var menu = Add<MainMenu>();
		menu.mCarplate_label = Add<UILabel>();
		menu.vehChooser = Add<VehicleChooser>();
		menu.vehChooser.license_plate = Add<UILabel>();
		var input = Add<UIInput>();
		input.label = Add<UILabel>();
		input.gameObject.AddComponent<TextInput>().mainMenu = menu;
		Frames(1);
		Assert.Equal(1, input.label.maxLineCount);
		foreach (var value in new[] { "[ff0000]AB[-][x] [url=a]CD[/url] [b]12345[/b]678", "[i][/i]" }) {
			input.value = value;
			input.isSelected = true;
			input.gameObject.SendMessage("OnSubmit");
			Assert.Equal(value == "[i][/i]", input.isSelected);
			Assert.Equal(("AB[x] CD 12345", "AB[x] CD 12345"), (menu.mCarplate_label.text, menu.vehChooser.license_plate.text));
		}
	}

	[Fact]
	public void SliderSavesSensitivityOnDragPressAndRelease() {
		var slider = Add<UISlider>();
		slider.gameObject.AddComponent<SliderSensitivity>().slider = slider;
		PlayerPrefs.SetFloat("sensitivity", 0);
		slider.gameObject.SendMessage("OnPress", true);
		Assert.Equal(0, PlayerPrefs.GetFloat("sensitivity"));
		foreach (var m in new[] { "OnPress", "OnPressBackground", "OnDragBackground", "OnPressForeground", "OnDragForeground" }) {
			slider.value += 0.25f;
			slider.gameObject.SendMessage(m, false);
			Assert.Equal(slider.value + 0.5f, PlayerPrefs.GetFloat("sensitivity"));
		}
	}

	[Fact]
	public void RoomEntryJoinsOnlyWhenNotFull() {
		var room = Add<UIRoom>();
		room.val_room_name = Add<UILabel>();
		room.val_room_players = Add<UILabel>();
		room.val_room_maxplayers = Add<UILabel>();
		room.mp_script = Add<MainMenu_GPGS>();
		RealTime.room = null;
		room.Setup("Route 66", 4, 4);
		Assert.Equal(("Route 66", "4", "4"), (room.val_room_name.text, room.val_room_players.text, room.val_room_maxplayers.text));
		room.gameObject.SendMessage("OnClick");
		Assert.Null(RealTime.room);
		room.Setup("Route 66", 3, 4);
		room.gameObject.SendMessage("OnClick");
		Assert.Equal("Route 66", RealTime.room);
	}

	[Fact]
	public void FastLoaderReplacesPrefabNamedChildrenOnce() {
		var prefab = new GameObject("house");
		prefab.AddComponent<Rigidbody>();
		Add<MainLoader>().prefabs = [prefab];
		var level = new GameObject("level");
		var house = new GameObject("house").transform;
		var tree = new GameObject("tree").transform;
		house.parent = tree.parent = level.transform;
		house.position = house.localScale = new Vector3(1, 2, 3);
		house.rotation = new Quaternion { y = 1 };
		level.AddComponent<FastLoader>();
		Frames(1);
		var children = level.GetComponentsInChildren<Transform>();
		var copy = children[2];
		Assert.True(house == null);
		Assert.Equal((tree, "house", level.transform, house.position, house.rotation, house.localScale),
			(children[1], copy.gameObject.name, copy.parent, copy.position, copy.rotation, copy.localScale));
		Assert.NotNull(copy.GetComponent<Rigidbody>());
		Frames(1);
		Assert.True(copy != null);
	}

	[Fact]
	public void FallingObjectFallsOnlyOnLayer8() {
		var body = Add<Rigidbody>();
		body.gameObject.AddComponent<FallingObject>();
		foreach (var layer in new[] { 0, 8 }) {
			Assert.True(body.isKinematic);
			body.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("truck") { layer = layer } });
		}
		Assert.False(body.isKinematic);
	}

	[Fact]
	public void HangingSwingsWithinHalfAngleAndDiesDown() {
		var sign = Add<Hanging>();
		var still = Add<Hanging>();
		sign.hang = true;
		float early = 0, late = 0;
		for (int i = 0; i < 600; i++) {
			Frames(1);
			float z = Math.Abs(sign.transform.localEulerAngles.z);
			Assert.InRange(z, 0, 25);
			if (i < 50) early = Math.Max(early, z);
			if (i >= 550) late = Math.Max(late, z);
		}
		Assert.InRange(late, 0.01f, early / 5);
		Assert.Equal(0, still.transform.localEulerAngles.z);
	}

	[Fact]
	public void PanelShowsAndHidesAfterItsSlide() {
		var anim = Add<Animation>();
		var panel = Add<CustomPanel>();
		var main = panel.main_obj = anim.gameObject;
		Frames(1);
		panel.Show(true);
		Assert.Equal(("panel_slide_from_right", true, true), (anim.clip, main.activeSelf, panel.is_active));
		Frames(1, anim.length);
		panel.Hide(true);
		Frames(1, anim.length / 2);
		Assert.Equal(("panel_slide_to_left", true, true), (anim.clip, main.activeSelf, panel.is_active));
		panel.Show(true);
		Frames(2, anim.length);
		Assert.Equal((true, true), (main.activeSelf, panel.is_active));
		panel.Hide(true);
		Frames(1, anim.length);
		Assert.Equal((false, false), (main.activeSelf, panel.is_active));
		panel.Show(false);
		Assert.Equal((true, true), (main.activeSelf, panel.is_active));
		panel.Hide(false);
		Assert.Equal((false, false), (main.activeSelf, panel.is_active));
	}

	[Fact]
	public void GamepadFocusesButtonOnlyWithController() {
		var menu = Add<GamepadButtonsMenu>();
		var game = Add<GamepadButtons>();
		var button = new GameObject("play");
		menu.buttons = game.buttons = [button];
		foreach (bool connected in new[] { false, true }) {
			MainMenu.controller_connected = MainGameplay.controller_connected = connected;
			UICamera.hoveredObject = null;
			GamepadButtonsMenu.can_press_ok = true;
			menu.SetActiveBtn(0);
			Assert.Equal((connected ? button : null, !connected), (UICamera.hoveredObject, GamepadButtonsMenu.can_press_ok));
			UICamera.hoveredObject = null;
			game.SetActiveBtn(0);
			Assert.Equal(connected ? button : null, UICamera.hoveredObject);
		}
	}
}
