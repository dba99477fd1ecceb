// Example start, in the engine's part: builds what the scenes would hold, delivers triggers and clicks, steps frames.
using UnityEngine;
using UnityEngine.UI;
using static System.Console;

// Menu actions work without a frame; per the tests, sprinter prints a LoadLevel line and flight
// prints an OpenURL store link.
var menu = new GameObject("Menu").AddComponent<Menu>();
menu.sprinter();
menu.flight();

var panel = new GameObject("Panel");
panel.AddComponent<PlaySound>().playAudio(new AudioClip { name = "click" });
var toggles = panel.AddComponent<play_anim_on_ui_button>();
toggles.close = new GameObject("Close").AddComponent<Button>();
toggles.open = new GameObject("Open").AddComponent<Button>();
toggles.close.enabled = toggles.open.enabled = false;
Engine.Frame();
toggles.Press();
toggles.Opened();
WriteLine($"close, open enabled: {toggles.close.enabled}, {toggles.open.enabled}");

var bus = new GameObject("Bus");
bus.transform.eulerAngles = new Vector3(0, 90, 0);
var camera = new GameObject("Camera").AddComponent<SmoothFollow>();
camera.target = bus.transform;
// position is a plain field in this stub, so x can be bumped in place; 200 steps of 0.1 carry the
// bus about 20 units.
for (int i = 0; i < 200; i++) { bus.transform.position.x += 0.1f; Engine.Frame(); }
WriteLine($"bus {bus.transform.position}, camera {camera.transform.position} facing {camera.transform.eulerAngles}");

new GameObject("HUD").AddComponent<ScoreCount>();
var passenger = new GameObject("Passenger");
passenger.AddComponent<counter>();
var coin = new GameObject("Coin");
coin.AddComponent<coincollect>();
// The first call adds the bus's collider and passes it as the trigger; the coin gets that same
// collider.
passenger.SendMessage("OnTriggerEnter", bus.AddComponent<Collider>());
coin.SendMessage("OnTriggerEnter", bus.GetComponent<Collider>());
// Triggered pickups are only marked for removal; this frame's end takes them away, so both print
// True.
Engine.Frame();
WriteLine($"passenger, coin gone: {!passenger}, {!coin}");

var smoke = new GameObject("Smoke");
var spark = new GameObject("Spark");
spark.transform.parent = smoke.transform;
smoke.AddComponent<TimedObjectDestructor>();
Engine.Frame(1);
WriteLine($"after 1 s smoke, spark gone: {!smoke}, {!spark}");

var finish = new GameObject("Finish").AddComponent<objectivemanager>();
finish.line = new Texture { name = "line" };
finish.line2 = new Texture { name = "line2" };
finish.gameObject.SendMessage("OnTriggerEnter", bus.GetComponent<Collider>());
// The click holds for this one frame; the tests show this point falls on the Evet button, which
// loads sprinter.
Engine.click = (690, 450);
Engine.Frame();
