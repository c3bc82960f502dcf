/*
 * Checks core game rules by setting up a menu or level, writing fields and PlayerPrefs directly,
 * advancing time with Host.Frame or Wait, and checking which named objects are shown. Seen takes
 * space-separated names expected active, then names expected inactive. PlayerPrefs carries coins,
 * unlocked levels and gun flags between steps within a test. The last tests check MoveObject
 * waypoint order and Hull2D edge cases without a scene.
 */
using System.Linq;
using Exploder.Utils;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that play rests on: rewards, unlocking, losing once, prices, waypoints and hull edges.
/// </summary>
public class RuleTests : GameTest
{
    [Fact]
    public void FreshMenuPointsAtLevelOne()
    {
        Scenes.Start();
        Seen("lvl1 LockedIMages[1]", "LockedIMages[0] PointerImages[0]");
        Assert.Equal(":0", Text("MenuCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        // The menu shows the raised unlock count only after a frame runs.
        PlayerPrefs.SetInt("UnlockedLevels", 2);
        Host.Frame();
        Seen("LockedIMages[2] PointerImages[1]", "lvl1 LockedIMages[1] PointerImages[0]");
    }

    [Theory]
    [InlineData(16f, 300, "threestar win3")]
    [InlineData(15f, 200, "twostar win2")]
    [InlineData(10f, 100, "onestar win1")]
    [InlineData(5f, 0, "")]
    public void RewardBandsFollowTimeLeft(float timeLeft, int coins, string stars)
    {
        string all = "threestar twostar onestar win3 win2 win1";
        Play(1);
        // All six star and win objects start active, so the test can see which ones Reward hides.
        Set(all, true);
        LevelManager.Instance.Remainingtime = timeLeft;
        Game.Reward();
        Assert.Equal(coins, PlayerPrefs.GetInt("Coins"));
        // With 15 seconds left, twostar and win2 must stay active and the other four hidden; with
        // 5, stars is empty, so all six must be hidden.
        Seen(stars, string.Join(" ", all.Split(' ').Except(stars.Split(' '))));
    }

    [Fact]
    public void OnlyTheHighestUnlockedLevelUnlocksAnother()
    {
        PlayerPrefs.SetInt("UnlockedLevels", 3);
        Play(2);
        Game.GameComplete();
        Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevels"));
        // Play(2) alone adds no unlock while three levels are unlocked; with levelNum set to 2,
        // GameComplete raises the count from 3 to 4.
        Game.levelNum = 2;
        Game.GameComplete();
        Assert.Equal(4, PlayerPrefs.GetInt("UnlockedLevels"));
    }

    [Fact]
    public void OutOfBulletsFailsOnce()
    {
        Play(1);
        Game.BulletNum = 0;
        Host.Frame();
        Seen("FailedPanel");
        // Hiding the panel and waiting a second checks that failure is not raised again while
        // bullets stay at zero.
        Game.FailedPanel.SetActive(false);
        Wait(1);
        Seen("", "FailedPanel");
    }

    [Fact]
    public void NoBottlesLeftFreezesTheLevel()
    {
        Play(1);
        Game.bottlesNum = 0;
        Host.Frame();
        Assert.Equal(0f, Time.timeScale);
        Seen("", "scope Crosshair GamePanel");
    }

    [Fact]
    public void TooFewCoinsBuyNothing()
    {
        Scenes.Start();
        foreach ((string handler, int price, string looks) in new[] { ("UnlocKm4c", 1000, "M4clock M4cbuy"),
            ("Unlockdsr1", 2500, "dsr1lock ds1buy"), ("Unlockmw3", 5000, "MW3lock mw3buy") })
        {
            // Each gun is tried one coin short of its price, so coins stay the same and the lock
            // and buy objects stay active.
            PlayerPrefs.SetInt("Coins", price - 1);
            Click(handler);
            Assert.Equal(price - 1, PlayerPrefs.GetInt("Coins"));
            Seen(looks);
        }
        Assert.Equal(0, PlayerPrefs.GetInt("GunUnlock1") + PlayerPrefs.GetInt("GunUnlock2") + PlayerPrefs.GetInt("GunUnlock3"));
    }

    static MoveObject Mover(bool rand)
    {
        MoveObject mover = new GameObject("mover").AddComponent<MoveObject>();
        mover.waypoints = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0) }.Select(position =>
        {
            GameObject waypoint = new GameObject("waypoint");
            waypoint.transform.position = position;
            return waypoint;
        }).ToArray();
        mover.speed = 60f;
        mover.minDist = 0.01f;
        mover.rand = rand;
        return mover;
    }

    // The index of the waypoint the mover stands on after each frame, or -1 between them.
    static int[] Visits(MoveObject mover, int frames)
    {
        return Enumerable.Range(0, frames).Select(frame =>
        {
            Host.Frame();
            return System.Array.FindIndex(mover.waypoints, waypoint => Vector3.Distance(waypoint.transform.position, mover.transform.position) < 0.001f);
        }).ToArray();
    }

    [Fact]
    public void WaypointsWrapInOrderOrComeAtRandom()
    {
        int[] inOrder = Visits(Mover(false), 8).Where(index => index >= 0).ToArray();
        // Frames between waypoints give -1 and are dropped, so the mover rests two frames on each
        // waypoint, then wraps from 2 back to 0.
        Assert.Equal(new[] { 0, 1, 1, 2, 2, 0, 0 }, inOrder);

        // Reset clears the first mover so it cannot affect the random run.
        Host.Reset();
        int[] visits = Visits(Mover(true), 200).Where(index => index >= 0).ToArray();
        // A step from 2 to 0 gives 1 and a step from 0 to 2 gives 2; repeats give 0 and are
        // dropped, so both directions must occur.
        int[] moves = visits.Zip(visits.Skip(1), (from, to) => (to - from + 3) % 3).Where(step => step != 0).ToArray();
        Assert.Contains(1, moves);
        Assert.Contains(2, moves);
    }

    [Fact]
    public void HullOfEmptySingleAndCollinearInput()
    {
        Assert.Empty(Hull2D.ChainHull2D(new Vector2[0]));
        Assert.Equal(new[] { new Vector2(3, 4) }, Hull2D.ChainHull2D(new[] { new Vector2(3, 4) }));
        Vector2[] line = { new Vector2(2, 2), new Vector2(0, 0), new Vector2(1, 1) };
        // The three collinear points reduce to the two ends in sorted order, and the result closes
        // on the first point.
        Assert.Equal(new[] { new Vector2(0, 0), new Vector2(2, 2), new Vector2(0, 0) }, Hull2D.ChainHull2D(line));
    }
}
