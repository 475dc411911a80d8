/*
 * Plays whole sessions through Session and checks the state the host prints after each command,
 * read as collections of entries such as Bullets_Left=08 or LevelsCleared 13. states[0] is the
 * state before the first command and each later index follows one command; printed holds other
 * output such as the ad lines. Bottle counts follow Host's Bottles table, and only an aimed shot
 * hits.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Engine and Time keep their state in static fields, and xUnit runs the tests of one collection
/// one after another, so sessions never overlap.
/// </summary>
[Collection("Engine")]
public class Game_Play_Tests
{
    [Fact]
    public void A_level_starts_with_its_bullets_bottles_time_and_pieces()
    {
        var (printed, states)=Session.Run(2, 2);
        Assert.Contains("scene 1", states[0]);
        // Level_Timer=00:24 also starts with Level_, so entries holding = are left out and only
        // level roots remain.
        Assert.Equal(new[]{"Level_2"}, states[0].Where(word=>word.StartsWith("Level_") && !word.Contains('=')));
        Assert.Equal(new[]{"Enviroment_1", "Enviroment_2", "Enviroment_3", "Enviroment_5"}, states[0].Where(word=>word.StartsWith("Enviroment_")));
        Assert.Contains("Bullets_Left=12", states[0]);
        Assert.Contains("Bottles_Left=06", states[0]);
        Assert.Contains("Level_Timer=00:24", states[0]);
        Assert.Contains("ad: HideBanner", printed);
    }

    [Fact]
    public void A_shot_breaks_the_bottle_aimed_at_and_only_a_whole_one()
    {
        // The first fire leaves the camera facing straight ahead, so it misses every bottle; aim 2
        // then turns it onto Bottle_2.
        var (_, states)=Session.Run(1, 1, "fire", "aim 2", "fire", "fire");
        Assert.Contains("Bullets_Left=08", states[1]);
        Assert.Contains("Bottles_Left=03", states[1]);
        Assert.DoesNotContain(states[1], word=>word.Contains("Broken"));
        Assert.Contains("Bullets_Left=07", states[3]);
        Assert.Contains("Bottles_Left=02", states[3]);
        Assert.Contains("Bottle_1(Whole_Bottle)", states[3]);
        Assert.Contains("Bottle_2(Broken_Bottle_2)", states[3]);
        Assert.Contains("Bottle_Break_Animation(Clone)(Break_Animation_2)", states[3]);
        // Engine.Objects still holds the level once the session ends, so the clone can be looked
        // up here.
        var animation=Engine.Objects.Single(o=>o.name=="Bottle_Break_Animation(Clone)");
        Assert.Equal(GameObject.Find("Level_1/Bottle_2").transform.position, animation.transform.position);
        // A second shot at the broken Bottle_2 spends a bullet but lowers no count and adds no
        // animation.
        Assert.Contains("Bullets_Left=06", states[4]);
        Assert.Contains("Bottles_Left=02", states[4]);
        Assert.Single(states[4], word=>word.StartsWith("Bottle_Break_Animation"));
    }

    [Fact]
    public void Breaking_the_last_bottle_completes_the_level_and_saves_a_first_clear()
    {
        // Level 12 holds 14 bottles in Host's table; wait 1.5 runs 90 frames.
        var (printed, states)=Session.Run(12, 12, Session.Shoot(14, "wait 1.5"));
        for(int n=1; n<=14; n++) Assert.Contains("Bottle_"+n+"(Broken_Bottle_"+n+")", states[^1]);
        Assert.Contains("LevelComplete_Panel", states[^1]);
        Assert.Contains("LevelsCleared 13", states[^1]);
        Assert.Contains("timeScale 0", states[^1]);
        Assert.Contains("ad: ShowUnityHeyzappApplovin", printed);
        Assert.Contains("ad: ShownativeaddLargeTopRight", printed);
        // PlayerPrefs.Save writes key=value lines, so the stored count is read from the file.
        Assert.Contains("LevelsCleared=13", File.ReadAllLines("PlayerPrefs.txt"));

        (_, states)=Session.Run(5, 1, Session.Shoot(3, "wait 1.5"));
        // This time LevelsCleared stays at 5 when level 1 is won.
        Assert.Contains("LevelComplete_Panel", states[^1]);
        Assert.Contains("LevelsCleared 5", states[^1]);
    }

    [Fact]
    public void A_level_won_with_the_last_bullet_does_not_also_fail()
    {
        // Six unaimed shots miss, leaving three of level 1's nine bullets for its three bottles.
        var (_, states)=Session.Run(1, 1, Enumerable.Repeat("fire", 6).Concat(Session.Shoot(3, "wait 1.5")).ToArray());
        Assert.Contains("Bullets_Left=00", states[^1]);
        Assert.Contains("LevelComplete_Panel", states[^1]);
        Assert.DoesNotContain("LevelFail_Panel", states[^1]);
    }

    [Fact]
    public void The_last_bullet_fired_with_bottles_left_fails_the_level()
    {
        // Nine unaimed shots spend every bullet while all three bottles stay whole.
        var (printed, states)=Session.Run(1, 1, Enumerable.Repeat("fire", 9).Append("wait 1.1").ToArray());
        Assert.Contains("Bullets_Left=00", states[^1]);
        Assert.Contains("LevelFail_Panel", states[^1]);
        Assert.DoesNotContain("LevelComplete_Panel", states[^1]);
        Assert.Contains("timeScale 0", states[^1]);
        Assert.Contains("ad: ShowUnityAdd", printed);
    }

    [Fact]
    public void The_level_fails_when_its_time_runs_out()
    {
        // After 1440 frames the level still stands; 150 more bring the fail panel.
        var (printed, states)=Session.Run(1, 1, "wait 24", "wait 2.5");
        Assert.DoesNotContain("LevelFail_Panel", states[1]);
        Assert.Contains("LevelFail_Panel", states[2]);
        Assert.Contains("timeScale 0", states[2]);
        Assert.Contains("ad: ShowHeyzapAdmobUnity", printed);
    }

    [Fact]
    public void Pause_holds_the_timer_and_Resume_lets_it_run()
    {
        // While paused, timeScale 0 makes each frame's deltaTime 0: the timer reads 00:24 after
        // two paused seconds and 00:22 after two resumed ones.
        var (_, states)=Session.Run(1, 1, "click Pause_Func", "wait 2", "click Resume_Func", "wait 2");
        Assert.Contains("Pause_Panel", states[1]);
        Assert.Contains("timeScale 0", states[1]);
        Assert.Contains("Level_Timer=00:24", states[2]);
        Assert.DoesNotContain("Pause_Panel", states[3]);
        Assert.Contains("timeScale 1", states[3]);
        Assert.Contains("Level_Timer=00:22", states[4]);
    }

    [Fact]
    public void Restart_plays_the_same_level_from_its_start()
    {
        var (_, states)=Session.Run(5, 2, "aim 1", "fire", "click Pause_Func", "click Restart_Func", "wait 0.1");
        Assert.Contains("Level_2", states[^1]);
        Assert.Contains("Bottles_Left=06", states[^1]);
        Assert.Contains("timeScale 1", states[^1]);

        (_, states)=Session.Run(2, 2, Session.Shoot(6, "wait 1.5", "click Restart_Func", "wait 0.1"));
        Assert.Contains("Level_2", states[^1]);
        Assert.Contains("Bottles_Left=06", states[^1]);
    }

    [Fact]
    public void Next_plays_the_next_level_which_the_menu_shows_unlocked()
    {
        // states[^5] follows the wait after Next_Func; states[^1] follows the click on Play in the
        // menu.
        var (_, states)=Session.Run(1, 1, Session.Shoot(3, "wait 1.5", "click Next_Func", "wait 0.1", "click Pause_Func", "click Home_Func", "wait 0.1", "click Play"));
        Assert.Contains("Level_2", states[^5]);
        Assert.Contains("timeScale 1", states[^5]);
        Assert.Contains("Level_2", states[^1]);
        // In the menu Level_2 is a level button, and a missing Lock_2 means its lock is inactive.
        Assert.DoesNotContain("Lock_2", states[^1]);

        (_, states)=Session.Run(5, 1, Session.Shoot(3, "wait 1.5", "click Next_Func", "wait 0.1"));
        Assert.Contains("Level_2", states[^1]);

        // Next after winning level 15 stays on level 15, with its 12 bottles and LevelsCleared 16,
        // for both values passed to Session.Run.
        for(int cleared=15; cleared<=16; cleared++)
        {
            (_, states)=Session.Run(cleared, 15, Session.Shoot(12, "wait 1.5", "click Next_Func", "wait 0.1"));
            Assert.Contains("Level_15", states[^1]);
            Assert.Contains("Bottles_Left=12", states[^1]);
            Assert.Contains("LevelsCleared 16", states[^1]);
        }
    }

    [Fact]
    public void Home_returns_to_the_menu_with_time_running()
    {
        var (_, states)=Session.Run(1, 1, "click Pause_Func", "click Home_Func", "wait 0.1");
        Assert.Contains("scene 0", states[^1]);
        Assert.Contains("Main_Menu_Panel", states[^1]);
        Assert.Contains("timeScale 1", states[^1]);
    }
}
