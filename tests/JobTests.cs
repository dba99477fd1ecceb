/*
 * Drives the game scripts through the stub engine and checks them by the lines it prints. The
 * constructor sends Console into a StringWriter and empties the object list, so each test starts
 * with fresh output and no leftover objects. Engine.Frame advances time, and destruction takes
 * effect at the end of each frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests {
	readonly StringWriter output = new();

	public JobTests() {
		Console.SetOut(output);
		Engine.all.Clear();
	}

	string[] Lines() => output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);

	[Fact]
	public void MenuLoadsLevelsQuitsAndOpensStorePages() {
		var menu = new GameObject("Menu").AddComponent<Menu>();
		menu.sprinter(); menu.master(); menu.transit(); menu.iveco(); menu.exitOn();
		menu.flight(); menu.meyve(); menu.drag(); menu.labirent();
		Assert.Equal(new[] { "LoadLevel sprinter", "LoadLevel master", "LoadLevel transit", "LoadLevel iveco", "Quit" }, Lines()[..5]);
		// The four store-page actions must print four different Google Play URLs; Distinct stops
		// one link from counting twice.
		Assert.Equal(4, Lines()[5..].Distinct().Count(l => l.StartsWith("OpenURL https://play.google.com/store/apps/")));
	}

	[Fact]
	public void PlaySoundPlaysTheClipOnItsOwnSource() {
		var button = new GameObject("Button");
		var sound = button.AddComponent<PlaySound>();
		sound.playAudio(new AudioClip { name = "click" });
		Assert.Same(button.GetComponent<AudioSource>(), sound.mySource);
		Assert.Equal(new[] { "PlayOneShot click on Button" }, Lines());
	}

	[Fact]
	public void TogglesReEnableTheirButtons() {
		var toggles = new GameObject("Panel").AddComponent<play_anim_on_ui_button>();
		var close = toggles.close = new GameObject("Close").AddComponent<Button>();
		var open = toggles.open = new GameObject("Open").AddComponent<Button>();
		Engine.Frame();
		// Disabling after the first frame lets any Start run first, so the asserts see only what
		// Press and Opened change.
		close.enabled = open.enabled = false;
		toggles.Press();
		Assert.True(close.enabled);
		Assert.False(open.enabled);
		toggles.Opened();
		Assert.True(open.enabled);
	}

	[Fact]
	public void PickupsGoAtFrameEndAndTheHudCountsThem() {
		// The preset 5 must not survive: two triggers leave the count at 2, not 7.
		ScoreCount.gscore = 5;
		new GameObject("HUD").AddComponent<ScoreCount>();
		var passenger = new GameObject("Passenger");
		passenger.AddComponent<counter>();
		var coin = new GameObject("Coin");
		coin.AddComponent<coincollect>();
		var bus = new GameObject("Bus").AddComponent<Collider>();
		passenger.SendMessage("OnTriggerEnter", bus);
		coin.SendMessage("OnTriggerEnter", bus);
		Assert.True(passenger && coin);
		Assert.Equal(2, ScoreCount.gscore);
		Engine.Frame();
		Assert.False(passenger || coin);
		Assert.StartsWith("Label YOLCU SAYISI:2 ", Lines().Single());
	}

	[Fact]
	public void CameraSettlesBehindTheBusTurningTheShortWay() {
		var bus = new GameObject("Bus");
		bus.transform.eulerAngles = new Vector3(0, 350, 0);
		var camera = new GameObject("Camera").AddComponent<SmoothFollow>();
		Engine.Frame();
		Assert.Equal(default, camera.transform.position);
		camera.target = bus.transform;
		Engine.Frame();
		// Turning the short way from 0 to 350 means going through -10 degrees, so one partial step
		// reads 359.4 (-0.6), not a small positive angle.
		Assert.Equal(359.4, camera.transform.eulerAngles.y, 3);
		for (int i = 0; i < 500; i++) Engine.Frame();
		var at = camera.transform.position;
		// At yaw 350, i.e. -10 degrees, the camera settles 10 units behind the bus and 5 up: x =
		// 10 sin 10° ≈ 1.736, z = -10 cos 10° ≈ -9.848.
		Assert.Equal(10 * Math.Sin(Math.PI / 18), at.x, 3);
		Assert.Equal(5, at.y, 3);
		Assert.Equal(-10 * Math.Cos(Math.PI / 18), at.z, 3);
		Assert.Equal(350, camera.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void TimedObjectsGoWithTheirChildrenUnlessDetached() {
		GameObject[] Spawn(bool detachChildren) {
			var smoke = new GameObject("Smoke");
			var spark = new GameObject("Spark");
			spark.transform.parent = smoke.transform;
			smoke.AddComponent<TimedObjectDestructor>().detachChildren = detachChildren;
			return new[] { smoke, spark };
		}
		var kept = Spawn(false);
		var freed = Spawn(true);
		// The two steps bound the delay: all three live 0.9 s on, and by 1.1 s the smoke and its
		// attached spark are gone.
		Engine.Frame(0.9f);
		Assert.True(kept[0] && kept[1] && freed[0]);
		Engine.Frame(0.2f);
		Assert.False(kept[0] || kept[1] || freed[0]);
		Assert.True(freed[1]);
	}

	[Fact]
	public void FinishDialogShowsAfterTheTriggerAndAnswersClicks() {
		var finish = new GameObject("Finish").AddComponent<objectivemanager>();
		finish.line = new Texture { name = "line" };
		finish.line2 = new Texture { name = "line2" };
		Engine.Frame();
		Assert.Empty(Lines());
		finish.gameObject.SendMessage("OnTriggerEnter");
		// This point lies in the Evet button, which loads sprinter during the same OnGUI.
		Engine.click = (690, 450);
		Engine.Frame();
		Assert.Equal(new[] { "DrawTexture line", "DrawTexture line2", "Label ", "Button Hayır", "Button Evet", "LoadLevel sprinter" },
			Lines().Select(l => l.Split(" Rect")[0]));
		Engine.click = (590, 450);
		Engine.Frame();
		Assert.Equal("Quit", Lines()[10]);
	}
}
