/*
 * Checks each game script against a freshly built Scene. Play resets the static engine, the saved
 * settings and the loaded levels. It then seeds the saved best score, builds the scene and steps
 * one 0.1 s frame, so every Start has run. Each test sends clicks or triggers, or calls public
 * methods, and asserts on components, static Instance fields, PlayerPrefs and
 * Application.levelsLoaded. Coroutine timing is checked by choosing the length of each frame.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, so all tests sit in one class and run one at a time.
public class JobTests
{
    Scene scene;

    void Play(int savedBest = 0)
    {
        // Must come first: every new GameObject adds itself to the static Engine.objects, so
        // without the reset the previous scene's objects would keep being stepped.
        Engine.Reset();
        // Saved before the scene wakes, so UiPoints can read it. With savedBest 9, the test
        // expects best to be 9.
        PlayerPrefs.SetInt("Best", savedBest);
        scene = new Scene();
        Engine.Step(0.1f);
    }

    public JobTests()
    {
        Play();
    }

    [Fact]
    public void RemoverSplashesWhatEntersAndReloadsOnlyTwoSecondsAfterThePlayer()
    {
        // A tube that falls in is destroyed and tests false, but the camera keeps following.
        scene.water.SendMessage("OnTriggerEnter2D", scene.tube.GetComponent<Collider2D>());
        Assert.False(scene.tube);
        Assert.True(scene.camera.GetComponent<CameraFollow>().enabled);

        scene.water.SendMessage("OnTriggerEnter2D", scene.player.GetComponent<Collider2D>());
        Assert.False(scene.player);
        Assert.False(scene.camera.GetComponent<CameraFollow>().enabled);
        Assert.False(scene.healthBar.activeSelf);
        // One splash for each object that entered: the tube and the player.
        Assert.Equal(2, Engine.objects.FindAll(obj => obj.name == "Splash(Clone)").Count);
        // 1.5 s is not enough; another 0.5 s, 2 s in all, loads level 0.
        Engine.Step(1.5f);
        Assert.Empty(Application.levelsLoaded);
        Engine.Step(0.5f);
        Assert.Equal(new object[] { 0 }, Application.levelsLoaded);

        Play();
        // An inactive health bar cannot be found by tag, yet the remover must still take the
        // player.
        scene.healthBar.SetActive(false);
        scene.water.SendMessage("OnTriggerEnter2D", scene.player.GetComponent<Collider2D>());
        Assert.False(scene.player);
    }

    [Fact]
    public void StoreLinkGivesTheActiveStoresLinks()
    {
        Assert.True(StoreLink.isForAndroid());
        Assert.False(StoreLink.isForAmazon() || StoreLink.isForIOS());
        Assert.Equal("android/rocket", StoreLink.getGameLink("Rocket"));
        Assert.False(StoreLink.getGameValidLink("Rocket"));
        Assert.Equal("", StoreLink.getGameLink("Other"));
    }

    [Fact]
    public void StoreLinkChecksAndroidThenAmazonThenIOSOnEachEntry()
    {
        // The flags are static and set directly. Android is still on, so the result shows that the
        // iOS entry's link wins.
        StoreLink.STORE_LINK_IS_IOS = true;
        Assert.Equal("ios/rocket", StoreLink.getGameLink("Rocket"));
        StoreLink.STORE_LINK_IS_ANDROID = false;
        Assert.True(StoreLink.getGameValidLink("Rocket"));
    }

    [Fact]
    public void TextControlerShowsNameAndNumber()
    {
        TextControler text = scene.text.GetComponent<TextControler>();
        text.setName("Best");
        text.setNumber("12");

        Assert.Equal("Best", scene.text.GetComponent<tk2dTextMesh>().text);
        Assert.Equal("12", scene.text.transform.GetChild(0).GetComponent<tk2dTextMesh>().text);
    }

    [Fact]
    public void ToggleButtonStartsOffWhileUnsavedAndTogglesTheSetting()
    {
        SpriteRenderer sprite = scene.sound.GetComponent<SpriteRenderer>();
        // "SOUND" is unsaved, so PlayerPrefs.GetInt gives 0 and the sound reads as off.
        Assert.Equal("sound off", sprite.sprite.name);

        scene.sound.SendMessage("OnMouseDown");
        Assert.Equal("sound on", sprite.sprite.name);
        Assert.Equal(1, PlayerPrefs.GetInt("SOUND"));
        scene.sound.SendMessage("OnMouseDown");
        Assert.Equal("sound off", sprite.sprite.name);
    }

    [Fact]
    public void TopWeekButtonPlaysOnlyWithSoundOnAndLoadsTheScores()
    {
        AudioSource audio = scene.topWeek.GetComponent<AudioSource>();
        scene.topWeek.SendMessage("OnMouseDown");
        // With sound off, no clip plays, but the scores level still loads.
        Assert.Null(audio.played);
        Assert.Equal(new object[] { "TopWeekScores" }, Application.levelsLoaded);

        // Flips "SOUND" from 0 to 1.
        GameScreen.Instance.toggleSound();
        scene.topWeek.SendMessage("OnMouseDown");
        Assert.Equal("click", audio.played.name);
    }

    [Fact]
    public void TubeHitsThePlayerAndGoesBackToItsPool()
    {
        scene.tube.SendMessage("OnTriggerEnter2D", scene.player.GetComponent<Collider2D>());
        Assert.Equal(1, World.Instance.state);

        // Switched off so the next step can show the tube turning it back on.
        scene.pointZone.SetActive(false);
        scene.tube.SendMessage("OnTriggerEnter2D", scene.edge.GetComponent<Collider2D>());
        Assert.False(scene.tube.activeSelf);
        Assert.Contains(scene.tube, scene.world.GetComponent<Pool>().pooled);
        Assert.True(scene.pointZone.activeSelf);
    }

    [Fact]
    public void UiDebugDisplayCountsPlayTimeAndKeepsTheSpeedAt120Seconds()
    {
        // 120 one-second frames plus the 0.1 s frame from Play give the 120.1 on the time line.
        for (int frame = 0; frame < 120; frame++)
            Engine.Step(1);
        GUIText text = scene.debug.GetComponent<GUIText>();
        Assert.StartsWith("time : 120.1\nvel x: 3\nvel y: -1\n ", text.text);
        Assert.EndsWith(" vel x: 3\n", text.text);

        scene.player.GetComponent<PlayerControl>().hitByTube();
        // A further second leaves the time at 120.1, so time stops counting once the world leaves
        // state 0.
        Engine.Step(1);
        Assert.StartsWith("time : 120.1\n", text.text);
    }

    [Fact]
    public void UiDebugDisplaySwitchesOffWithoutGUIText()
    {
        // A new object with no GUIText joins Engine.objects, so the next Step starts it.
        UiDebugDisplay display = new GameObject("Debug").AddComponent<UiDebugDisplay>();
        Engine.Step(0.1f);
        Assert.False(display.enabled);
    }

    [Fact]
    public void UiDistanceFindsThePlayer()
    {
        // The field is private, so reflection reads it.
        object found = typeof(UiDistance).GetField("playerControl", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(scene.distance.GetComponent<UiDistance>());
        Assert.Same(scene.player.GetComponent<PlayerControl>(), found);
    }

    [Fact]
    public void UiPointsShowsPointsAndCountsUpToTheTotal()
    {
        UiPoints points = scene.points.GetComponent<UiPoints>();
        tk2dTextMesh text = scene.points.GetComponent<tk2dTextMesh>();
        // 2 is above the saved best of 0, so this is a new best.
        points.setPoints(2);
        Assert.Equal("2", text.text);
        Assert.True(points.bNewBest);

        // Counting restarts at "0". After 0.2 s it shows "1"; after another 0.4 s it shows "2".
        points.startToCount(2);
        Assert.Equal("0", text.text);
        Engine.Step(0.1f);
        Engine.Step(0.1f);
        Assert.Equal("1", text.text);
        Engine.Step(0.2f);
        Engine.Step(0.2f);
        Assert.Equal("2", text.text);
    }

    [Fact]
    public void UiPointsSetBestKeepsTheHigherSavedBest()
    {
        Play(savedBest: 9);
        UiPoints points = scene.points.GetComponent<UiPoints>();
        Assert.Equal(9, points.best);

        // 5 is below the saved 9, so the text keeps 9; 12 replaces it and is saved.
        points.setBest(5);
        Assert.Equal("9", scene.points.GetComponent<tk2dTextMesh>().text);
        points.setBest(12);
        Assert.Equal(12, PlayerPrefs.GetInt("Best"));
        Assert.Equal("12", scene.points.GetComponent<tk2dTextMesh>().text);
    }
}
