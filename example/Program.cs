/*
 * Drives one Scene through the stub engine by hand and prints what each script did. A first frame
 * lets the enabled behaviours run Start. Each script is then reached through its public methods,
 * or through SendMessage standing in for a click or trigger. Results are read back from
 * components, PlayerPrefs and Application.levelsLoaded. All of this shares the engine's static
 * state, so order matters: the player enters the water last, because that removes it from the
 * scene.
 */
using UnityEngine;
using static System.Console;

// Plays the engine's part on one scene: frames, clicks (OnMouseDown) and triggers, and prints what
// each of the game's scripts did.
Scene scene = new Scene();
// A first 0.1 s frame runs Start and one Update on each enabled behaviour of each active object
// before anything is read.
Engine.Step(0.1f);
// GetComponent yields null when the object has no tk2dTextMesh, so this helper suits only text
// objects.
string Text(GameObject obj) => obj.GetComponent<tk2dTextMesh>().text;

TextControler text = scene.text.GetComponent<TextControler>();
text.setName("Best");
text.setNumber("12");
// Child 0 of the Name object is the Number object that Scene parented under it.
WriteLine($"TextControler: {Text(scene.text)} {Text(scene.text.transform.GetChild(0).gameObject)}");

SpriteRenderer soundSprite = scene.sound.GetComponent<SpriteRenderer>();
Write($"ToggleButton: {soundSprite.sprite.name}");
// SendMessage calls OnMouseDown on every component that has one, private methods included, and
// skips the others.
scene.sound.SendMessage("OnMouseDown");
WriteLine($", clicked: {soundSprite.sprite.name}, SOUND {PlayerPrefs.GetInt("SOUND")}");

scene.topWeek.SendMessage("OnMouseDown");
// levelsLoaded[^1] is the most recent LoadLevel call.
WriteLine($"TopWeekButton clicked: played {scene.topWeek.GetComponent<AudioSource>().played.name}, loaded {Application.levelsLoaded[^1]}");

UiPoints points = scene.points.GetComponent<UiPoints>();
points.setPoints(4);
Write($"UiPoints: {Text(scene.points)}, new best {points.bNewBest}; counts");
points.startToCount(4);
for (int frame = 0; frame < 6; frame++)
{
    Engine.Step(0.2f);
    Write($" {Text(scene.points)}");
}
points.setBest(4);
WriteLine($"; best {Text(scene.points)}, saved {PlayerPrefs.GetInt("Best")}");

// 121 one-second frames take play time past the 120 seconds at which the debug display's test
// expects its speed lines to hold.
for (int frame = 0; frame < 121; frame++)
    Engine.Step(1);
WriteLine($"UiDebugDisplay after 121 s:\n{scene.debug.GetComponent<GUIText>().text}");
// The lookup is checked by reflection in UiDistanceFindsThePlayer.
WriteLine("UiDistance: Start found the player");

scene.tube.SendMessage("OnTriggerEnter2D", scene.player.GetComponent<Collider2D>());
WriteLine($"Tube hit the player: World state {World.Instance.state}");
// The zone is switched off first, so the printout shows whether sending the tube to the pool
// turned it back on.
scene.pointZone.SetActive(false);
scene.tube.SendMessage("OnTriggerEnter2D", scene.edge.GetComponent<Collider2D>());
WriteLine($"  met the remover: active {scene.tube.activeSelf}, pooled {scene.world.GetComponent<Pool>().pooled.Count}, point zone active {scene.pointZone.activeSelf}");

WriteLine($"StoreLink: android {StoreLink.isForAndroid()}, amazon {StoreLink.isForAmazon()}, iOS {StoreLink.isForIOS()}; " +
    $"Rocket {StoreLink.getGameLink("Rocket")}, valid {StoreLink.getGameValidLink("Rocket")}; Other '{StoreLink.getGameLink("Other")}'");

scene.water.SendMessage("OnTriggerEnter2D", scene.player.GetComponent<Collider2D>());
Vector3 splash = Engine.objects.Find(obj => obj.name == "Splash(Clone)").transform.position;
WriteLine($"Remover took the player: present {(bool)scene.player}, splash at {splash.x},{splash.y}, " +
    $"camera follows {scene.camera.GetComponent<CameraFollow>().enabled}, health bar {scene.healthBar.activeSelf}");
Engine.Step(1);
// The reload waits in a coroutine: each frame subtracts deltaTime from the wait, and the test sees
// level 0 after 2 s but not after 1.5 s.
WriteLine($"  after 1 s, levels loaded: {string.Join(", ", Application.levelsLoaded)}");
Engine.Step(1);
WriteLine($"  after 2 s: {string.Join(", ", Application.levelsLoaded)}");
