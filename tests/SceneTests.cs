/*
 * Checks the menu, the level exits, a trap, two snap points and the frame test, each in a scene
 * cleared by the constructor's Engine.Reset and holding only what the test builds. Scene loads are
 * read back through SceneManager.GetActiveScene, which returns the last name loaded, and quitting
 * through Application.quitting. Contacts come from Level.Touch and frames from Engine.Step or
 * Level.Run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in's scene is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Menu, level exits, trap, snap points and the frame test, each on its own in an empty scene.
/// </summary>
public class SceneTests
{
    public SceneTests()
    {
        // xUnit constructs the class anew for each fact, so each test starts from a reset engine.
        Engine.Reset();
    }

    [Fact]
    public void MenuStartLoadsItsSceneAndQuitQuits()
    {
        MainMenuController menu = Level.Make("Menu", 0f, 0f).AddComponent<MainMenuController>();
        menu.sceneToLoad = "Prologue";
        bool quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;

        menu.OnStartButtonClicked();
        menu.OnQuitButtonClicked();
        // The handler is removed right away so that later quits do not reach this test's local.
        Application.quitting -= onQuit;

        Assert.Equal("Prologue", SceneManager.GetActiveScene().name);
        Assert.True(quit);
    }

    [Fact]
    public void LevelExitsLoadTheirSceneForThePlayerOnly()
    {
        GameObject toFirstLevel = Level.Make("Exit", 0f, 0f);
        toFirstLevel.AddComponent<SwitchScene>();
        GameObject toFinal = Level.Make("FinalExit", 0f, 0f);
        toFinal.AddComponent<SwitchFinal>();
        // A known starting scene shows that contacts with objects not tagged Player load nothing.
        SceneManager.LoadScene("Menu");

        Level.Touch(toFirstLevel, Level.Make("Rock", 0f, 0f, "Ground"));
        Level.Touch(toFinal, Level.Make("Fairy", 0f, 0f, "Enemy"));
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);

        GameObject player = Level.Make("Player", 0f, 0f, "Player");
        Level.Touch(toFirstLevel, player);
        // Only an object tagged Player makes SwitchScene load FirstLevel and SwitchFinal load
        // Final.
        Assert.Equal("FirstLevel", SceneManager.GetActiveScene().name);
        Level.Touch(toFinal, player);
        Assert.Equal("Final", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TrapSpawnsItsObjectOnTheFirstEntryOnly()
    {
        GameObject rocks = Level.Make("Rocks", 0f, 0f, "Rocks");
        rocks.SetActive(false);
        Trap trap = Level.Make("Trap", 3f, 1f).AddComponent<Trap>();
        trap.inst = rocks;
        GameObject player = Level.Make("Player", 0f, 0f, "Player");
        Level.Run(Level.Frame);

        // The first entry spawns a copy of inst at the trap's position, (3, 1).
        Level.Touch(trap.gameObject, player);
        GameObject spawned = GameObject.FindGameObjectWithTag("Rocks");
        Assert.Equal(new Vector3(3f, 1f), spawned.transform.position);
        Object.Destroy(spawned);

        // Once that copy is destroyed, a second entry spawns nothing, and the trap itself remains.
        Level.Touch(trap.gameObject, player);
        Assert.Null(GameObject.FindGameObjectWithTag("Rocks"));
        Assert.True(trap.gameObject != null);
    }

    [Fact]
    public void SnapPointsMoveThePlayerOntoThem()
    {
        GameObject player = Level.Make("Player", 0f, 0f, "Player");
        suck suckPoint = Level.Make("Suck", 5f, 2f).AddComponent<suck>();
        suckPoint.player = player;
        trans transPoint = Level.Make("Trans", 8f, 3f).AddComponent<trans>();
        transPoint.player = player;
        transPoint.Sign = Level.Make("Sign", 8f, 4f);
        Level.Run(Level.Frame);
        Assert.False(transPoint.Sign.activeSelf);

        // suck answers to Ground, not to the player.
        Level.Touch(suckPoint.gameObject, player);
        Assert.Equal(new Vector3(0f, 0f), player.transform.position);
        Level.Touch(suckPoint.gameObject, Level.Make("Block", 4f, 2f, "Ground"));
        // Contact with a Ground object puts the player at the suck point, (5, 2).
        Assert.Equal(new Vector3(5f, 2f), player.transform.position);

        Level.Touch(transPoint.gameObject, player);
        // Touching trans puts the player on it and shows Sign.
        Assert.Equal(new Vector3(8f, 3f), player.transform.position);
        Assert.True(transPoint.Sign.activeSelf);
    }

    [Fact]
    public void FrameTestSlowsTimeAndMovesAHundredthEachFrame()
    {
        FrameTest frameTest = Level.Make("FrameTest", 0f, 0f).AddComponent<FrameTest>();

        for (int i = 0; i < 3; i++)
        {
            Engine.Step(Level.Frame);
        }

        // After three frames time runs at 0.01, so each frame's delta is Frame / 100. The object
        // has still moved 0.03, that is 0.01 per frame.
        Assert.Equal(0.01f, Time.timeScale);
        Assert.Equal(Level.Frame / 100f, Time.deltaTime, 6);
        Assert.Equal(0.03f, frameTest.transform.position.x, 5);
    }
}
