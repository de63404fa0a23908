/*
 * Builds in code the scene that the example and the tests play. Each object gets the name and tag
 * that lookups expect. Components are added in an order that matters, because AddComponent runs
 * Awake at once on an active object. World's World and GameScreen are added before any later
 * behaviour, so their static Instance fields are already set when the other behaviours wake.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The engine's part: the game's small scene built in code, as a scene file would set it up.
/// Sprites, clips and the splash are plain named placeholders.
/// </summary>
public class Scene
{
    /// <summary>
    /// Kept so callers can send messages to the objects and read their components.
    /// </summary>
    public readonly GameObject camera, world, player, healthBar, water, edge, tube, pointZone,
        points, text, sound, topWeek, debug, distance;

    public Scene()
    {
        camera = Make("Main Camera", "MainCamera");
        camera.AddComponent<CameraFollow>();
        world = Make("World");
        world.AddComponent<World>();
        world.AddComponent<GameScreen>();
        // FindGameObjectWithTag("Player") finds only active objects with this tag. Triggers are
        // sent the player's Collider2D, so the player needs one.
        player = Make("Player", "Player");
        player.AddComponent<Collider2D>();
        player.AddComponent<PlayerControl>().velocity = new Vector2(3, -1);
        player.transform.position = new Vector3(5, -4, 0);
        healthBar = Make("HealthBar", "HealthBar");
        GameObject splash = Make("Splash");
        // An inactive template: Instantiate copies its name and tag as "Splash(Clone)".
        // Engine.Step skips the inactive original.
        splash.SetActive(false);
        water = Make("Water");
        water.AddComponent<Remover>().splash = splash;
        // The left edge takes back the tubes that scrolled past.
        edge = Make("Left edge", "remover");
        edge.AddComponent<Collider2D>();
        tube = Make("Tube");
        tube.AddComponent<Collider2D>();
        Tube tubeScript = tube.AddComponent<Tube>();
        // The Pool sits on World, so freed tubes appear in the world's Pool.pooled list.
        tubeScript.pool = world.AddComponent<Pool>();
        // Both the scene field and the tube's pointZone refer to the same object.
        tubeScript.pointZone = pointZone = Make("Point zone");

        points = Make("Points");
        points.AddComponent<tk2dTextMesh>();
        points.AddComponent<UiPoints>();
        text = Make("Name");
        text.AddComponent<tk2dTextMesh>();
        text.AddComponent<TextControler>();
        // The parent setter only appends to Name's child list, so GetChild(0) is this Number
        // object.
        Make("Number").AddComponent<tk2dTextMesh>().transform.parent = text.transform;
        sound = Make("Sound");
        sound.AddComponent<SpriteRenderer>();
        ToggleButton toggle = sound.AddComponent<ToggleButton>();
        toggle.on = new Sprite { name = "sound on" };
        toggle.off = new Sprite { name = "sound off" };
        topWeek = Make("Top week");
        topWeek.AddComponent<AudioSource>();
        topWeek.AddComponent<TopWeekButton>().playClip = new AudioClip { name = "click" };
        debug = Make("Debug");
        debug.AddComponent<GUIText>();
        debug.AddComponent<UiDebugDisplay>();
        distance = Make("Distance");
        distance.AddComponent<UiDistance>();

        // The inspector's values are in place before Awake, so the object wakes once they are set.
        GameObject links = Make("Store links");
        links.SetActive(false);
        StoreLink store = links.AddComponent<StoreLink>();
        // Android is the only store flag set here.
        store.isAndroid = true;
        // Both entries are named Rocket, so lookups reveal which entry wins; the tests expect
        // "android/rocket" under Android and "ios/rocket" with the iOS flag on.
        store.gameNameLink = new List<StoreLink.GameNameLink> {
            new StoreLink.GameNameLink { gameName = "Rocket", androidLink = "android/old", iOSLinkValid = true, iOSLink = "ios/rocket" },
            new StoreLink.GameNameLink { gameName = "Rocket", androidLinkValid = true, androidLink = "android/rocket" },
        };
        // Activating wakes each component in list order, so StoreLink's Awake sees the flag and
        // the list already filled.
        links.SetActive(true);
    }

    static GameObject Make(string name, string tag = "Untagged")
    {
        // The GameObject constructor adds itself to Engine.objects, so every object made here is
        // stepped.
        return new GameObject(name) { tag = tag };
    }
}
