/*
 * Drives the game end to end through the console start's own entry points: each test builds a
 * scene with Program.Begin, feeds typed lines through Program.Handle, advances game time with
 * Engine.Step or Engine.Run, then checks the scene name, object positions and scales, button
 * states and the printed sound, ad and URL lines. PlayerPrefs, WorldSelection.selectedWorld, the
 * kept SoundManager and the engine's scenes and running list are static and outlive a test. That
 * is why parallel runs are turned off and the constructor clears saved values. Every test starts
 * with Load, and that discards the previous test's scene.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the start does: scenes built by its loader, typed lines handled by it, and
/// frames of game time run on the engine stand-in. Saved values start empty in every test.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Every console line in a test lands here, so assertions can search it for the "[sound]" and
    /// "[open URL]" lines. Clearing its builder partway through a test limits a later check to what
    /// printed after that point.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // xUnit makes a new instance for each test, so each test captures into its own fresh
        // writer.
        Console.SetOut(output);
        // PlayerPrefs is one dictionary for the whole process, so without this a test's unlock
        // counts would carry into the next test.
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// The world is set before the scene builds so that its scripts read the intended world when
    /// they start. The World_Selection tests pass an empty string instead.
    /// </summary>
    static void Load(string scene, string world = "world1")
    {
        WorldSelection.selectedWorld = world;
        Program.Begin(scene);
        // Building a scene runs only Awake. This first step runs every Start, so checks made right
        // after Load see the scene as its scripts arranged it.
        Engine.Step();
    }

    /// <summary>Each line as the start takes it, followed by the start's 4 s of game time.</summary>
    static void Play(params string[] lines)
    {
        foreach (var line in lines)
        {
            Program.Handle(line);
            // 4 s is 200 frames of 0.02 s, matching the start's time per line. That is enough for
            // the 3 s scene waits and the tweens to finish.
            Engine.Run(4);
        }
    }

    static string Scene => SceneManager.GetActiveScene().name;

    static GameObject Find(string name) => GameObject.Find(name);

    /// <summary>
    /// Find returns only active objects, so this throws a NullReferenceException when the button is
    /// hidden or absent.
    /// </summary>
    static bool Interactable(string name) => Find(name).GetComponent<Button>().interactable;

    /// <summary>
    /// Transform enumerates a copy of its children. Destroy removes an item from its siblings, so a
    /// destroyed tray item drops out of later calls.
    /// </summary>
    static List<Transform> Tray() => Find("tray").transform.Cast<Transform>().ToList();

    /// <summary>
    /// The 3 is the number of decimal places compared. Only x of the scale is checked, since the
    /// scales checked here are uniform.
    /// </summary>
    static void AssertAt(string name, float x, float y, float scale)
    {
        var t = Find(name).transform;
        Assert.Equal(x, t.localPosition.x, 3);
        Assert.Equal(y, t.localPosition.y, 3);
        Assert.Equal(scale, t.localScale.x, 3);
    }

    [Fact]
    public void MainMenuPlayLoadsWorldSelectionAfterThreeSecondsAndTheLinksOpen()
    {
        Load("Main_Menue");
        Program.Handle("btnPlay");
        Assert.Contains("[sound] btn_click", output.ToString());
        Assert.NotNull(Find("PanelLoading"));
        // 2.9 s is 145 frames, short of the 3 s wait, so the menu is still loaded. The next 0.2 s
        // passes 3 s and the load happens.
        Engine.Run(2.9f);
        Assert.Equal("Main_Menue", Scene);
        Engine.Run(0.2f);
        Assert.Equal("World_Selection", Scene);
        // The menu's SoundManager was kept across the load, and the new scene's copy destroyed
        // itself, so the kept instance is still live.
        Assert.True(SoundManager.instance.gameObject.activeInHierarchy);

        Load("Main_Menue");
        Play("btnMoreGame", "btnRateus");
        Assert.Contains("[open URL] https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString());
        Assert.Contains("[open URL] https://play.google.com/store/apps/details?id=com.example.cookinggame", output.ToString());
    }

    [Fact]
    public void LoadingDotsGrowAndShrinkInSequenceAndTheCycleStartsAgain()
    {
        Load("Main_Menue");
        Program.Handle("btnPlay");
        var dots = new[] { "Dot1", "Dot2", "Dot3" }.Select(Find).ToList();
        var peaks = new List<string>();
        var shrinks = new int[3];
        // 135 frames is 2.7 s. Tweens land exactly on their end value, so a scale that reaches 1
        // or 0 marks one peak or one full shrink.
        for (var frame = 0; frame < 135; frame++)
        {
            var before = dots.Select(d => d.transform.localScale.x).ToList();
            Engine.Step();
            for (var i = 0; i < 3; i++)
            {
                var scale = dots[i].transform.localScale.x;
                if (scale == 1 && before[i] != 1) peaks.Add(dots[i].name);
                if (scale == 0 && before[i] != 0) shrinks[i]++;
            }
        }
        Assert.Equal(new[] { "Dot1", "Dot2", "Dot3", "Dot1", "Dot2", "Dot3" }, peaks);
        // Dot1 shrinks twice because its second cycle has started by the last frame, while Dot2
        // and Dot3 have shrunk only once.
        Assert.Equal(new[] { 2, 1, 1 }, shrinks);
    }

    [Fact]
    public void WorldSelectionNextAndBackSwapTheCardsAndPlayOpensWorld1Levels()
    {
        Load("World_Selection", "");
        Assert.NotNull(Find("img_world2lock"));
        Assert.Null(Find("img_world2Unlock"));

        Play("btnNext");
        AssertAt("img_world2lock", 0, -72, 1);
        AssertAt("img_world1", 203, -65, 0.6502588f);
        // Sibling order is drawing order, so the card in front must have the higher index.
        Assert.True(Find("img_world2lock").transform.GetSiblingIndex() > Find("img_world1").transform.GetSiblingIndex());
        Assert.False(Interactable("btnNext"));
        Assert.True(Interactable("btnBack"));

        Play("btnBack");
        AssertAt("img_world1", 0, -72, 1);
        AssertAt("img_world2lock", -194, -65, 0.6502588f);
        Assert.True(Find("img_world1").transform.GetSiblingIndex() > Find("img_world2lock").transform.GetSiblingIndex());
        Assert.True(Interactable("btnNext"));
        Assert.False(Interactable("btnBack"));

        Play("btnPlay");
        Assert.Equal("world1", WorldSelection.selectedWorld);
        Assert.Equal("Level_Selection", Scene);
    }

    [Fact]
    public void PlayWithWorld2InFrontOpensItsLevelsOnlyWhenItIsUnlocked()
    {
        Load("World_Selection", "");
        Play("btnNext");
        // Clearing the output first lets the empty-output check show that the locked press played
        // no click sound and printed nothing.
        output.GetStringBuilder().Clear();
        Program.Handle("btnPlay");
        Assert.Null(Find("PanelLoading"));
        Engine.Run(4);
        Assert.Equal("", output.ToString());
        Assert.Equal("World_Selection", Scene);

        // The unlock is saved as the string "true" before the reload, so the scene's Start sees
        // it.
        PlayerPrefs.SetString("ISWORLD2UNLOCK", "true");
        Load("World_Selection", "");
        Assert.Null(Find("img_world2lock"));
        Play("btnNext");
        AssertAt("img_world2Unlock", 0, -72, 1);
        Play("btnBack");
        AssertAt("img_world2Unlock", -194, -65, 0.6502588f);
        Play("btnNext", "btnPlay");
        Assert.Equal("world2", WorldSelection.selectedWorld);
        Assert.Equal("Level_Selection", Scene);
    }

    [Fact]
    public void LevelSelectionUnlocksTheSavedLevelsAndALevelButtonFillsLevelInfo()
    {
        PlayerPrefs.SetInt("UNLOCK_LEVELS_WORLD1", 20);
        Load("Level_Selection");
        Assert.True(Interactable("btn1"));
        Assert.True(Interactable("btn20"));
        Assert.Equal(Selectable.Transition.Animation, Find("btn20").GetComponent<Button>().transition);
        Assert.False(Interactable("btn21"));
        Assert.NotNull(Find("imgWorld1Text"));
        Assert.Null(Find("imgWorld2Text"));
        // 20 saved unlocks fall in the second group of 18 levels, so the content is scrolled to
        // that group's offset.
        Assert.Equal(422.3869f, Find("Content").transform.localPosition.y, 3);

        Play("btn3");
        var level = World1LevelSelection.levelInfo;
        Assert.Equal(new[] { 3, 15, 300, 6, 2 },
            new[] { level.LevelNum, level.NumOfCustomer, level.LevelTime, level.NumOfUnLockIngredient, level.NumOfUnLockOtherItem });
        Assert.Equal("GamePlay_World1", Scene);
    }

    [Fact]
    public void EveryLevelButtonFollowsTheLevelRules()
    {
        PlayerPrefs.SetInt("UNLOCK_LEVELS_WORLD1", 50);
        Load("Level_Selection");
        var level = World1LevelSelection.levelInfo;
        for (var n = 1; n <= 50; n++)
        {
            Program.Handle("btn" + n);
            // Levels 1 to 3 give 20 per customer, from level 4 on the per-customer time of 10.
            Assert.Equal(new[] { n, 5 * n, (n <= 3 ? 20 : 10) * 5 * n, 6 + n / 5, 2 + (n - 1) / 20 },
                new[] { level.LevelNum, level.NumOfCustomer, level.LevelTime, level.NumOfUnLockIngredient, level.NumOfUnLockOtherItem });
        }
    }

    [Fact]
    public void World2LevelSelectionUsesItsOwnKeyAndHeaderAndLoadsWorld2()
    {
        PlayerPrefs.SetInt("UNLOCK_LEVELS_WORLD1", 50);
        PlayerPrefs.SetInt("UNLOCK_LEVELS_WORLD2", 5);
        Load("Level_Selection", "world2");
        Assert.True(Interactable("btn5"));
        Assert.False(Interactable("btn6"));
        Assert.NotNull(Find("imgWorld2Text"));
        Assert.Null(Find("imgWorld1Text"));
        Play("btn5");
        Assert.Equal("GamePlay_World2", Scene);
    }

    [Fact]
    public void WithNoSavedProgressOnlyLevel1IsOpenAndALockedLevelDoesNothing()
    {
        foreach (var world in new[] { "world1", "world2" })
        {
            Load("Level_Selection", world);
            Assert.True(Interactable("btn1"));
            Assert.False(Interactable("btn2"));
        }
        // Setting LevelNum to 0 means an unchanged value proves the locked button did not fill
        // levelInfo.
        World1LevelSelection.levelInfo.LevelNum = 0;
        output.GetStringBuilder().Clear();
        Play("btn2");
        Assert.Equal(0, World1LevelSelection.levelInfo.LevelNum);
        Assert.Equal("", output.ToString());
        Assert.Equal("Level_Selection", Scene);
    }

    [Fact]
    public void ScrollContentShowsTheGroupOf18LevelsThatHoldsTheUnlockCount()
    {
        foreach (var world in new[] { "world1", "world2" })
            foreach (var (count, y) in new[] { (18, 0f), (19, 422.3869f), (36, 422.3869f), (37, 863.2781f) })
            {
                PlayerPrefs.SetInt(world == "world1" ? "UNLOCK_LEVELS_WORLD1" : "UNLOCK_LEVELS_WORLD2", count);
                Load("Level_Selection", world);
                Assert.Equal(y, Find("Content").transform.localPosition.y, 3);
            }
    }

    [Fact]
    public void ResultsShowACompletedLevelAndReplayReloadsTheWorldsGameplay()
    {
        Load("GamePlay_World1");
        Program.Handle("win 7 12 15");
        // Handle stores the result on UIManager1 and loads LastScene. This step runs LastScene's
        // Start, which reads those values through the static instance even though the gameplay
        // scene is gone.
        Engine.Step();
        Assert.Contains("[sound] level_complete", output.ToString());
        Assert.NotNull(Find("txtLevelCompleted"));
        Assert.Null(Find("txtGameOver"));
        // Counts are shown with two digits, so 7 becomes "07".
        Assert.Equal(new[] { "07", "12", "15" },
            new[] { "txtEarnedCoins", "txtServedCustomer", "txtTotalCustomer" }.Select(n => Find(n).GetComponent<Text>().text));

        // At 0.6 s the popup is fully grown while the coin panel is still near zero. By 1.2 s the
        // panel has grown too, playing the swish.
        Engine.Run(0.6f);
        Assert.Equal(1, Find("img_popup").transform.localScale.x);
        Assert.True(Find("img_coin_customer").transform.localScale.x < 0.1f);
        Engine.Run(0.6f);
        Assert.Equal(1, Find("img_coin_customer").transform.localScale.x);
        Assert.Contains("[sound] popup_swish", output.ToString());

        Play("btnReplay");
        Assert.Equal("GamePlay_World1", Scene);
    }

    [Fact]
    public void GameOverShowsItsTitleAndEachButtonLoadsItsScene()
    {
        foreach (var (button, scene) in new[] { ("btnReplay", "GamePlay_World2"), ("btnHome", "Main_Menue"), ("btnNext", "Level_Selection") })
        {
            // Each pass reloads the gameplay scene and loses again, so each button is tried from a
            // fresh results screen.
            Load("GamePlay_World2", "world2");
            Program.Handle("lose 3 10 20");
            Engine.Step();
            Assert.Contains("[sound] game_over", output.ToString());
            Assert.NotNull(Find("txtGameOver"));
            Assert.Null(Find("txtLevelCompleted"));
            Assert.Equal("03", Find("txtEarnedCoins").GetComponent<Text>().text);
            Assert.Equal("10", Find("txtServedCustomer").GetComponent<Text>().text);
            Play(button);
            Assert.Equal(scene, Scene);
        }
    }

    [Fact]
    public void TrayStacksIngredientsAndAWrongItemDestroysEveryCopy()
    {
        Load("GamePlay_World1");
        Play("add Bun", "add Patty", "add Cheese", "other Fries");
        var items = Tray();
        // Ingredients stack upward at one x, while the first other item sits apart at x −2.09 with
        // sorting order 2.
        Assert.Equal(new[] { 0.2846591f, 0.55f, 0.73f, 0.63f }, items.Select(t => t.localPosition.y));
        Assert.Equal(new[] { -0.07116473f, -0.07116473f, -0.07116473f, -2.09f }, items.Select(t => t.localPosition.x));
        Assert.Equal(new[] { 3, 5, 6, 2 }, items.Select(t => t.gameObject.GetComponent<SpriteRenderer>().sortingOrder));
        Assert.All(items, t => Assert.Equal(1, t.localScale.x));

        Play("wrong");
        Assert.Empty(Tray());
        // Destroyed items report activeInHierarchy false even though the test still holds them.
        Assert.True(items.All(t => !t.gameObject.activeInHierarchy));
        Play("add Bun");
        Assert.Equal(0.2846591f, Tray().Single().localPosition.y);
    }

    [Fact]
    public void TrayPlacesSixIngredientsAndThreeOtherItemsAndNothingMore()
    {
        Load("GamePlay_World2", "world2");
        // No frames run between lines, because the listeners place items as soon as the events
        // fire. The seventh ingredient and the fourth other item are dropped.
        foreach (var tag in new[] { "Bun", "Patty", "Cheese", "Lettuce", "Bun", "Patty", "Cheese" }) Program.Handle("add " + tag);
        foreach (var tag in new[] { "Fries", "Drink", "Fries", "Drink" }) Program.Handle("other " + tag);
        var items = Tray();
        Assert.Equal(new[] { "Bun", "Patty", "Cheese", "Lettuce", "Bun", "Patty", "Fries", "Drink", "Fries" }, items.Select(t => t.gameObject.tag));
        // The third other item takes a second column at x 1.95 and y −0.02.
        Assert.Equal(new[] { 0.2846591f, 0.55f, 0.73f, 0.95f, 1.18f, 1.41f, 0.63f, 0.63f, -0.02f }, items.Select(t => t.localPosition.y));
        Assert.Equal(new[] { -2.09f, 1.95f, 1.95f }, items.Skip(6).Select(t => t.localPosition.x));
        Assert.Equal(new[] { 3, 5, 6, 7, 8, 9, 2, 2, 3 }, items.Select(t => t.gameObject.GetComponent<SpriteRenderer>().sortingOrder));
    }

    [Fact]
    public void ServedAndTimeEndClearTheTrayForTheNextCustomer()
    {
        Load("GamePlay_World1");
        Play("add Bun", "other Fries", "served");
        Assert.Empty(Tray());
        Play("add Patty", "other Drink", "timeend");
        Assert.Empty(Tray());
        Play("add Cheese", "other Fries");
        Assert.Equal(new[] { 0.2846591f, 0.63f }, Tray().Select(t => t.localPosition.y));
        Assert.Equal(new[] { -0.07116473f, -2.09f }, Tray().Select(t => t.localPosition.x));
    }
}
