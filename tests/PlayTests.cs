/*
 * Drives the game through GameTest's helpers and checks what it leaves behind: objects shown or
 * hidden, PlayerPrefs, Time.timeScale, AudioListener.pause and what the stubs print. Each test
 * starts from the empty engine that Host.Reset leaves. Saved prefs are set before Scenes.Start, so
 * they are in place when the menu's first frame runs. Tests that must look between a handler and
 * the scene load it asks for use Scenes.Click and then a separate Host.Frame, since a load only
 * happens at the start of the next frame. Waits run 60 frames a second, so each timing below is
 * counted in those frames.
 */
using System;
using System.IO;
using System.Linq;
using Exploder.Utils;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the game does, from the menu through a level to the ads.
/// </summary>
public class PlayTests : GameTest
{
    [Fact]
    public void MenuStartsFromSavedProgress()
    {
        // Three unlocked levels and three bought guns are expected to show LockedIMages[3] and
        // PointerImages[2] and the equip buttons, and to hide the lower lock images and every lock
        // and buy button.
        PlayerPrefs.SetInt("Coins", 1500);
        PlayerPrefs.SetInt("UnlockedLevels", 3);
        PlayerPrefs.SetInt("GunUnlock1", 1);
        PlayerPrefs.SetInt("GunUnlock2", 1);
        PlayerPrefs.SetInt("GunUnlock3", 1);
        // Pause is set first, so the check below shows that starting the menu clears it rather
        // than that it was never set.
        AudioListener.pause = true;
        Scenes.Start();
        Assert.False(AudioListener.pause);
        Seen("MainMenu LockedIMages[3] PointerImages[2] M4cEqui ds1Equi mw3Equi",
            "GamePanel Loading LockedIMages[0] LockedIMages[2] PointerImages[1] lvl1 M4clock dsr1lock MW3lock M4cbuy ds1buy mw3buy");
        // The three coin texts each keep their own prefix: ":", ":" and ": ".
        Assert.Equal(":1500", Text("MenuCoins"));
        Assert.Equal(":1500", Text("WeaponCoins"));
        Assert.Equal(": 1500", Text("Playercoins"));
        Assert.Equal(0, Game.GunNumber);
    }

    [Fact]
    public void MenuPagesSwap()
    {
        Scenes.Start();
        // Time is stopped first, so the check after PlayOnClick shows that this handler puts
        // timeScale back to 1.
        Time.timeScale = 0f;
        Swaps("PlayOnClick", "Weaponpanel", "MainMenu");
        Assert.Equal(1f, Time.timeScale);
        Swaps("BackWeapon", "MainMenu", "Weaponpanel");
        Swaps("Equip", "LevelPanel", "Weaponpanel");
        Swaps("AR1LevlPanel", "lvlpl2", "lvlpl1");
        Swaps("AR2LevlPanel", "lvlpl1", "lvlpl2");
        Swaps("AR3LevlPanel", "lvlpl3", "lvlpl2");
        Swaps("AR4LevlPanel", "lvlpl2", "lvlpl3");
        Swaps("BackLevels", "Weaponpanel", "LevelPanel");
        // The stub's IsReady prints "no ad ready" each time it is asked, so this output shows that
        // opening settings asks for an ad.
        Assert.Contains("no ad ready", Output(() => Swaps("setting", "settingpanel", "MainMenu")));
        Swaps("settingBack", "MainMenu", "settingpanel");
    }

    [Fact]
    public void WeaponPagesSetGunNumber()
    {
        Scenes.Start();
        // Each step is the handler, the page to show, the page to hide and the GunNumber expected
        // afterward; for example, "AOR3 Weaponpl3 Weaponpl2 2" shows page 3 and selects gun 2.
        string[] steps = { "AOR1 Weaponpl2 Weaponpl1 1", "AOR2 Weaponpl1 Weaponpl2 0", "AOR3 Weaponpl3 Weaponpl2 2",
            "AOR4 Weaponpl2 Weaponpl3 1", "AOR5 Weaponpl4 Weaponpl3 3", "AOR6 Weaponpl3 Weaponpl4 2" };
        foreach (string[] step in steps.Select(step => step.Split(' ')))
        {
            Swaps(step[0], step[1], step[2]);
            Assert.Equal(int.Parse(step[3]), Game.GunNumber);
        }
    }

    [Fact]
    public void BuyingGunsSpendsSavedCoins()
    {
        // 8600 coins less the three prices leave 100, so the expected prices add up to 8500.
        PlayerPrefs.SetInt("Coins", 8600);
        Scenes.Start();
        Click("UnlocKm4c");
        Click("Unlockdsr1");
        Click("Unlockmw3");
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(new[] { 1, 1, 1 }, new[] { 1, 2, 3 }.Select(gun => PlayerPrefs.GetInt("GunUnlock" + gun)));
        Seen("M4cEqui ds1Equi mw3Equi", "M4clock dsr1lock MW3lock M4cbuy ds1buy mw3buy");
    }

    [Fact]
    public void SoundButtonsPauseAudio()
    {
        Scenes.Start();
        // Swaps first sets each object to the state opposite the expected one, so OFFc and ON
        // start hidden here and must be shown after the click.
        Swaps("SoundOFFON", "OFFc ON", "OFF ONc");
        Assert.True(AudioListener.pause);
        Swaps("SoundON", "ONc OFF", "ON OFFc");
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void QualityButtonsSwapLooks()
    {
        Scenes.Start();
        Swaps("lOWON", "LOWc MEDIUM HIGH", "LOW MEDIUMc HIGHc");
        Swaps("MEDIUMON", "MEDIUMc LOW HIGH", "MEDIUM LOWc HIGHc");
        Swaps("HIGHON", "HIGHc LOW MEDIUM", "HIGH LOWc MEDIUMc");
    }

    [Fact]
    public void BackKeyLeavesEachPanel()
    {
        Scenes.Start();
        // Escape is down for one frame only; on the main menu it opens QuitPanel, and on the level
        // and settings panels it goes back to MainMenu.
        Key(KeyCode.Escape);
        Seen("QuitPanel", "MainMenu");
        Click("QuitNo");
        Click("PlayOnClick");
        Click("Equip");
        Key(KeyCode.Escape);
        Seen("MainMenu", "LevelPanel");
        Click("setting");
        Key(KeyCode.Escape);
        Seen("MainMenu", "settingpanel");
    }

    [Fact]
    public void QuitNoReturnsAndQuitYesEndsTheProgram()
    {
        Scenes.Start();
        Key(KeyCode.Escape);
        Click("QuitNo");
        Seen("MainMenu", "QuitPanel");

        // After a fresh reset, Main reads piped lines. Quitting is expected to set Host.quit,
        // which ends Main's loop before it reads PlayOnClick, so Weaponpanel never appears in the
        // output.
        Host.Reset();
        TextReader input = Console.In;
        Console.SetIn(new StringReader("QuitYes\nPlayOnClick\n"));
        string output = Output(Program.Main);
        Console.SetIn(input);
        Assert.Contains("+MainMenu", output);
        Assert.DoesNotContain("Weaponpanel", output);
    }

    [Fact]
    public void MoreGamesAndShare()
    {
        Scenes.Start();
        // The stubbed OpenURL and ShareURL only print, so the links are checked in the captured
        // output.
        Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=Sample%20Studio", Output(() => Click("MoreGames")));
        Assert.Contains("Share: Gun Shooting King Game https://play.google.com/store/apps/details?id=com.example.gun.king.shooting.game",
            Output(() => Click("Share")));
    }

    [Fact]
    public void DeleteKeyWipesProgress()
    {
        PlayerPrefs.SetInt("Coins", 500);
        PlayerPrefs.SetInt("UnlockedLevels", 4);
        Scenes.Start();
        Key(KeyCode.Delete);
        // The default of -1 tells a deleted key apart from one saved as 0.
        Assert.Equal(-1, PlayerPrefs.GetInt("Coins", -1));
        Assert.Equal(-1, PlayerPrefs.GetInt("UnlockedLevels", -1));
        Assert.Equal(-1, PlayerPrefs.GetInt("Tutorial", -1));
    }

    [Fact]
    public void ChoosingALevelSetsItUp()
    {
        Scenes.Start();
        for (int level = 1; level <= 24; level++)
        {
            (Game.levelNum, Game.bottlesNum, Game.BulletNum, Game.levelTime) = (-1, 0, 0, 0f);
            Game.MainMenu.SetActive(true);
            Game.LevelPanel.SetActive(true);
            Game.LevelDESC.SetActive(false);
            Enumerable.Range(1, 24).ToList().ForEach(n => Find("title" + n).SetActive(n != level));
            Click("Level" + level + "OnClick");
            Assert.Equal(level - 1, Game.levelNum);
            Assert.True(Game.bottlesNum > 0 && Game.BulletNum >= Game.bottlesNum && Game.levelTime > 0, "level " + level);
            Seen("LevelDESC", "MainMenu LevelPanel");
            Assert.Equal(new[] { "title" + level }, Enumerable.Range(1, 24).Select(n => "title" + n).Where(name => Find(name).activeSelf));
        }
        // After the loop the fields hold level 24's setup: 20 bottles, 22 bullets and 130 seconds.
        Assert.Equal((20, 22, 130f), (Game.bottlesNum, Game.BulletNum, Game.levelTime));
    }

    [Fact]
    public void StartingALevelLoadsIt()
    {
        Scenes.Start();
        Click("Level2OnClick");
        Assert.Equal(":5", Text("bullets"));
        Time.timeScale = 0f;
        AudioListener.pause = true;
        // No frame runs here, so this checks the state before the load: Loading is shown, and time
        // and audio are restored.
        Scenes.Click("Startbutton");
        Seen("Loading GamePanel", "LevelDESC");
        Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
        // This frame loads scene2. UNLOCKLevel was not kept, so it is gone. Level index 1 is
        // shown, and the Player stands at x 20, the position Scenes gives levels[1] (10 × (1 +
        // 1)).
        Host.Frame();
        Assert.Null(Find("UNLOCKLevel"));
        Seen("levels[1] t1", "levels[0] Loading");
        Assert.Equal(30f, LevelManager.Instance.Remainingtime);
        Assert.Equal("0", Text("Playercoins"));
        Assert.Equal(20f, Find("Player").transform.position.x);
        // After the reset the Tutorial pref is unset and reads 0, so t1 is up and the clock is
        // expected to hold at 30.
        Wait(1);
        Assert.Equal(30f, LevelManager.Instance.Remainingtime);
    }

    [Fact]
    public void TutorialStepsThenTheClockRuns()
    {
        Play(1, firstPlay: true);
        Click("T1");
        Seen("t2", "t1");
        // Three seconds, 180 frames, are expected to move the tutorial from t2 to t3.
        Wait(3);
        Seen("t3", "t2");
        Click("T3");
        Seen("t4", "t3");
        // The pref goes back to 0 before the last step, so reading 1 below shows that finishing
        // the tutorial saves it.
        PlayerPrefs.SetInt("Tutorial", 0);
        AudioListener.pause = true;
        Wait(2);
        Assert.False(AudioListener.pause);
        Seen("", "t4 tutorialPl");
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        Wait(1);
        // Level 1 has 40 seconds, and about one second of play has run since the tutorial closed,
        // so the time left is near 39.
        Assert.InRange(LevelManager.Instance.Remainingtime, 38.5f, 39.5f);
    }

    [Fact]
    public void TheClockRunsOutAndTheLevelFails()
    {
        Play(1);
        Wait(1);
        Assert.StartsWith(":38.9", Text("countdowntext"));
        // The fill is the time left over the level's time: 39 / 40 after one second, to within
        // 0.01.
        Assert.Equal(39f / 40f, Find("fillimage").components.OfType<UnityEngine.UI.Image>().Single().fillAmount, 0.01f);
        // 39 more seconds run out the clock, and failing asks for an ad.
        Assert.Contains("no ad ready", Output(() => Wait(39)));
        Seen("FailedPanel", "GamePanel scope CompletePanel");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void HittingEveryBottleWinsTheLevel()
    {
        Play(1);
        // Level 1 has four bottles; the 80 in Playercoins is 20 for each hit. CompletePanel is
        // still hidden right after the last hit and shows within the next second.
        for (int bottle = 0; bottle < 4; bottle++)
        {
            Click("OnBottleHit");
        }
        Assert.Equal("80", Text("Playercoins"));
        Seen("", "CompletePanel");
        Assert.Contains("no ad ready", Output(() => Wait(1)));
        Seen("CompletePanel threestar win3", "GamePanel scope twostar onestar");
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels"));
        Assert.Equal(380, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(":380", Text("MenuCoins"));
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void PauseStopsTimeAndResumeRestoresIt()
    {
        Play(1);
        Assert.Contains("no ad ready", Output(() => Click("Paused")));
        Seen("PausePanel");
        float left = LevelManager.Instance.Remainingtime;
        Wait(1);
        Assert.Equal(left, LevelManager.Instance.Remainingtime);
        Click("Resume");
        Seen("", "PausePanel");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void AfterALevelReloadNextContinueOrGoHome()
    {
        Play(3);
        // With no bullets left, a frame runs before the panels are forced on. Reload is then
        // expected to set up level 3 again: index 2 and 6 bullets.
        Game.BulletNum = 0;
        Host.Frame();
        Set("PausePanel CompletePanel", true);
        Click("Reload");
        Assert.Equal((2, 6, 1f, false), (Game.levelNum, Game.BulletNum, Time.timeScale, AudioListener.pause));
        Seen("LevelDESC GamePanel title3", "FailedPanel PausePanel CompletePanel");
        (Time.timeScale, AudioListener.pause) = (0f, true);
        Swaps("Next", "LevelDESC GamePanel", "CompletePanel");
        Assert.Equal((3, 1f, false), (Game.levelNum, Time.timeScale, AudioListener.pause));
        // Next from level 24 goes back to levelNum 0.
        Click("Level24OnClick");
        Swaps("Next", "LevelDESC GamePanel", "CompletePanel");
        Assert.Equal(0, Game.levelNum);
        Swaps("ContinuONclick", "LevelPanel", "CompletePanel FailedPanel");

        // 700 coins are saved before going home, so ":700" in MenuCoins shows the menu reads the
        // prefs again. GunNumber 2 must go back to 0.
        PlayerPrefs.SetInt("Coins", 700);
        Game.GunNumber = 2;
        Set("PausePanel CompletePanel FailedPanel GamePanel", true);
        (Time.timeScale, AudioListener.pause) = (0f, true);
        Scenes.Click("HomeOnClick");
        Seen("MainMenu Loading", "PausePanel CompletePanel FailedPanel GamePanel");
        Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
        Host.Frame();
        Seen("GUIManager", "Loading");
        Assert.Null(Find("LevelManager"));
        Assert.Equal(":700", Text("MenuCoins"));
        Assert.Equal(0, Game.GunNumber);
    }

    [Fact]
    public void BottleMovesAlongItsWaypoints()
    {
        Play(1);
        Transform bottle = Find("bottle").transform;
        // The bottle starts at the origin and moves at speed 2 toward (4,0,0). After 1 second x is
        // about 2. By 2 seconds it reaches x 4, and one more second toward (4,4,0) brings y to
        // about 2.
        Wait(1);
        Assert.Equal(2f, bottle.position.x, 0.05f);
        Wait(2);
        Assert.Equal(4f, bottle.position.x, 0.1f);
        Assert.Equal(2f, bottle.position.y, 0.1f);
    }

    [Fact]
    public void ObjectTurnsAboutX()
    {
        Play(1);
        Transform wheel = Find("wheel").transform;
        float angle = wheel.eulerAngles.x;
        Wait(1);
        // The wheel turns at 90, so one second adds 90 degrees about x.
        Assert.Equal(angle + 90f, wheel.eulerAngles.x, 0.01f);
    }

    [Fact]
    public void ConvexHullIsCounterClockwise()
    {
        Vector2[] points = { new Vector2(2, 2), new Vector2(1, 1), new Vector2(0, 2), new Vector2(2, 0), new Vector2(0, 0) };
        Vector2[] hull = Hull2D.ChainHull2D(points);
        // The inner point (1,1) is dropped. The hull runs counterclockwise from (0,0) and repeats
        // that point at the end, giving 5 entries for 4 corners.
        Assert.Equal("(0,0) (2,0) (2,2) (0,2) (0,0)", string.Join(" ", hull.Select(p => "(" + p.x + "," + p.y + ")")));
        // The input array is expected to come back sorted by x.
        Assert.Equal(new float[] { 0, 0, 1, 2, 2 }, points.Select(p => p.x));
        TextWriter error = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        // DumpArray is expected to write through Debug.Log, which this stub sends to standard
        // error, in Vector2's two-decimal form.
        Hull2D.DumpArray(hull);
        Console.SetError(error);
        Assert.StartsWith("V: (0.00, 0.00)", log.ToString());
    }

    [Fact]
    public void AdsShowOnlyWhenOneIsReady()
    {
        Scenes.Start();
        // The stubbed IsReady always answers false, so Show must never print.
        string output = Output(AdsManager.Instance.ShowUnityAdmobHeyzap);
        Assert.Contains("no ad ready", output);
        Assert.DoesNotContain("ad shown", output);
    }
}
