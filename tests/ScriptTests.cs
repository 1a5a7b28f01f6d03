/*
 * Checks the menu and level scripts through the example's Scene host: each test builds a fresh
 * Scene, feeds it typed lines with Step, then reads object activity through On, saved PlayerPrefs
 * values, static fields or the captured console text. Before every test the constructor resets
 * PlayerPrefs, Gameguiii.Missions and Time.deltaTime and sends Console output into a StringWriter,
 * which Dispose swaps back out, so checks on printed calls such as Application.LoadLevel see only
 * that test's output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts and the engine stand-in keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests : IDisposable
{
    /// <summary>
    /// Collects everything written to Console during one test, including the stub's
    /// Application.LoadLevel and OpenURL lines.
    /// </summary>
    readonly StringWriter console = new StringWriter();
    readonly TextWriter standardOut = Console.Out;
    Scene scene;

    public ScriptTests()
    {
        // Building a Scene reads saved keys such as abcde and the lvlunlock values, so keys left
        // by an earlier test would change which locks are hidden.
        PlayerPrefs.DeleteAll();
        Gameguiii.Missions = false;
        // The Movefrontcam test sets 0.2 and then 1, so each test starts again from one sixtieth
        // of a second.
        Time.deltaTime = 1f / 60f;
        Console.SetOut(console);
    }

    public void Dispose()
    {
        Console.SetOut(standardOut);
    }

    /// <summary>
    /// Scene.Find gives null for a name that was never made, so a misspelt name fails the test with
    /// a NullReferenceException rather than a false result.
    /// </summary>
    bool On(string name)
    {
        return scene.Find(name).activeSelf;
    }

    [Fact]
    public void MenuStartSetsTheKeyHidesSavedLocksAndResetsState()
    {
        scene = new Scene();
        // With empty PlayerPrefs, building the scene is expected to store abcde as 1 and leave all
        // 31 locks shown.
        Assert.Equal(1, PlayerPrefs.GetInt("abcde"));
        Assert.All(Enumerable.Range(0, 31), i => Assert.True(On($"Locks[{i}]")));
        Assert.False(On("environmentpanel"));

        // The second build starts from saved progress and from static values that are not at their
        // defaults, so the checks that follow show what the menu's Start restores.
        PlayerPrefs.SetInt("abcde", 7);
        PlayerPrefs.SetInt("lvlunlock", 4);
        PlayerPrefs.SetInt("lvlunlock1", 12);
        PlayerPrefs.SetInt("lvlunlock2", 30);
        Gameguiii.Missions = true;
        Time.timeScale = 0f;
        Mainmenu.Number = 1;
        Mainmenu.onoff = true;
        scene = new Scene();
        Assert.Equal(1, PlayerPrefs.GetInt("abcde"));
        var hidden = Enumerable.Range(0, 31).Where(i => !On($"Locks[{i}]"));
        // With lvlunlock 4, lvlunlock1 12 and lvlunlock2 30, the hidden locks are expected to be 0
        // to 3, 10 and 11, and 20 to 30; Range(20, 11) runs through the last lock, index 30.
        Assert.Equal(new[] { 0, 1, 2, 3, 10, 11 }.Concat(Enumerable.Range(20, 11)), hidden);
        Assert.False(On("Loading"));
        Assert.True(On("environmentpanel"));
        Assert.False(Gameguiii.Missions);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, Mainmenu.Number);
        Assert.False(Mainmenu.onoff);
    }

    [Fact]
    public void SoundButtonsSwapTheButtonsAndPauseAudio()
    {
        scene = new Scene();
        scene.Step("soundOnButton");
        Assert.True(AudioListener.pause);
        Assert.False(On("soundbtn"));
        Assert.True(On("mutebtn"));

        scene.Step("soundOffButton");
        Assert.False(AudioListener.pause);
        Assert.True(On("soundbtn"));
        Assert.False(On("mutebtn"));

        PlayerPrefs.SetInt("sound", 2);
        // An empty line runs only the Update calls, so setting sound to 2 by itself is expected to
        // leave the buttons and the pause as they were.
        scene.Step("");
        Assert.False(AudioListener.pause);
        Assert.True(On("soundbtn"));
        Assert.False(On("mutebtn"));
    }

    [Fact]
    public void PanelsOpenAndStepBack()
    {
        scene = new Scene();
        scene.Step("PlayButton");
        Assert.True(On("environmentpanel"));
        Assert.False(On("MainMneuPanel"));

        foreach (var n in new[] { 1, 2, 3 })
        {
            scene.Step($"en{n}levels");
            Assert.True(On($"en{n}lvl"));
            Assert.False(On("environmentpanel"));
            scene.Step("BackButtonf");
            Assert.False(On($"en{n}lvl"));
            Assert.True(On("environmentpanel"));
        }

        scene.Step("BackButtonSelectionEnv");
        Assert.False(On("environmentpanel"));
        Assert.True(On("MainMneuPanel"));
    }

    [Fact]
    public void LevelsClickShowsLoadingAndLoadsTheLevel()
    {
        scene = new Scene();
        // Step parses the 3 and passes it as the argument of the LevelsClick message, and the test
        // expects that number in LoadLevel; NextScene is then expected to load 4.
        scene.Step("LevelsClick 3");
        Assert.True(On("Loading"));
        Assert.False(On("PalyButton"));
        Assert.False(On("soundButton"));
        Assert.Contains("Application.LoadLevel(3)", console.ToString());

        scene.Step("NextScene");
        Assert.Contains("Application.LoadLevel(4)", console.ToString());
    }

    [Fact]
    public void EscapeTogglesTheQuitDialogAndClosesTheLevelPanel()
    {
        scene = new Scene();
        // Step clears keysDown after the Update calls, so each Escape line is one key press, seen
        // in one frame only.
        scene.Step("Escape");
        Assert.True(On("QuitePanel"));
        Assert.False(On("PalyButton"));
        scene.Step("Escape");
        Assert.False(On("QuitePanel"));
        Assert.True(On("PalyButton"));

        scene.Step("Escape");
        scene.Step("NoButton");
        Assert.False(On("QuitePanel"));
        scene.Step("Escape");
        Assert.True(On("QuitePanel"));

        scene.Step("NoButton");
        scene.Step("PlayButtonFunction");
        // The level panel is switched on directly, not by a click, so that the next Escape has an
        // open level panel to close.
        scene.Find("levelPanel").SetActive(true);
        scene.Step("Escape");
        Assert.False(On("levelPanel"));
        Assert.False(On("QuitePanel"));
        Assert.True(On("PalyButton"));
        Assert.Equal(0, Mainmenu.Number);
    }

    [Fact]
    public void UnlockButtonSavesLevelsTwoToFive()
    {
        scene = new Scene();
        scene.Step("UnlockButton");
        Assert.Equal(new[] { 2, 3, 4, 5 }, new[] { 2, 3, 4, 5 }.Select(n => PlayerPrefs.GetInt("level" + n)));
    }

    [Fact]
    public void RateusbuttonOpensTheStorePage()
    {
        scene = new Scene();
        scene.Step("Rateusbutton");
        Assert.Contains("Application.OpenURL(https://play.google.com/store/apps/details?id=com.example.rollercoaster.game)",
            console.ToString());
    }

    [Fact]
    public void SlowZonesSwitchTheImageOnlyAtNormalSpeed()
    {
        scene = new Scene();
        Assert.False(On("imageslow"));
        // The words slow and off are zone tags, so Step sends OnTriggerEnter to Car with that
        // zone's collider instead of a click.
        scene.Step("slow");
        Assert.True(On("imageslow"));

        // At half speed an off zone is expected to leave the image on, and after speed is back to
        // 1 it switches the image off.
        Time.timeScale = 0.5f;
        scene.Step("off");
        Assert.True(On("imageslow"));

        Time.timeScale = 1f;
        scene.Step("off");
        Assert.False(On("imageslow"));

        Time.timeScale = 0.5f;
        scene.Step("slow");
        Assert.False(On("imageslow"));
    }

    [Fact]
    public void ShowcamSwitchesToTheTruckCamera()
    {
        scene = new Scene();
        Assert.False(On("Cam"));
        scene.Step("showcam");
        Assert.True(On("Cam"));
        Assert.False(On("Cam1"));
        Assert.False(On("c1"));
    }

    [Fact]
    public void MovefrontcamGlidesThroughThePositionsAndWraps()
    {
        scene = new Scene();
        var cammm = scene.Find("cammm").transform;
        // A frame of 0.2 s is expected to move cammm from its start at (0, 2, -8) only part of the
        // way, to (1, 2, -6).
        Time.deltaTime = 0.2f;
        scene.Step("Movefrontcam");
        Assert.Equal(new Vector3(1f, 2f, -6f), cammm.localPosition);

        // Frames longer than 0.8 s land on the target: position2, then 3, then 1, then 2 again.
        Time.deltaTime = 1f;
        foreach (var (line, target) in new[] { ("", "position2"), ("Movefrontcam", "position3"),
            ("Movefrontcam", "position1"), ("Movefrontcam", "position2") })
        {
            // The empty line sends no click, so the first pass checks that the glide begun at 582
            // carries on by itself.
            scene.Step(line);
            var expected = scene.Find(target).transform;
            Assert.Equal(expected.localPosition, cammm.localPosition);
            // Only y and w are compared, the parts that the three positions' rotations set, and
            // only to five decimals, because the stub's Quaternion.Lerp divides by a computed
            // length.
            Assert.Equal(expected.localRotation.y, cammm.localRotation.y, 5);
            Assert.Equal(expected.localRotation.w, cammm.localRotation.w, 5);
        }
    }
}
