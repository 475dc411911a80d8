/*
 * Drives the menu through Session.Run from a saved LevelsCleared count and typed clicks, keys and
 * waits, then checks the printed lines and the words of each state line. states[0] is the menu as
 * it opens and states[i] follows the i-th command, so the indices below count commands. Session
 * sets static console, PlayerPrefs and engine values, which every test shares.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Tests in one xUnit collection run one after another, so parallel tests never share the
/// redirected console or PlayerPrefs.
/// </summary>
[Collection("Engine")]
public class Main_Menu_Tests
{
    [Fact]
    public void Menu_opens_with_the_levels_past_the_saved_progress_locked()
    {
        // With LevelsCleared 3, states[1] is the selection page after Play, states[2] follows the
        // refused Level_4 click and states[3] follows Level_3.
        var (printed, states)=Session.Run(3, 0, "click Play", "click Level_4", "click Level_3");
        Assert.Contains("scene 0", states[0]);
        Assert.Contains("BG_Panel", states[0]);
        Assert.Contains("Main_Menu_Panel", states[0]);
        foreach(var off in new[]{"LevelSelection_Panel", "Loading_Panel", "Quit_Panel"}) Assert.DoesNotContain(off, states[0]);
        // Exactly one Sound_ button shows, either on or off.
        Assert.Single(states[0], word=>word.StartsWith("Sound_"));
        Assert.Contains("ad: ShowBannerAtTop", printed);
        Assert.DoesNotContain("Lock_2", states[1]);
        Assert.DoesNotContain("Lock_3", states[1]);
        Assert.Contains("Lock_4", states[1]);
        Assert.Contains("Level_4 is locked", printed);
        Assert.DoesNotContain("Loading_Panel", states[2]);
        Assert.Contains("Loading_Panel", states[3]);
    }

    [Fact]
    public void Menu_opens_when_every_level_is_cleared()
    {
        var (printed, states)=Session.Run(16, 0, "click Play", "click Next", "click Next");
        Assert.Single(states[0], word=>word.StartsWith("Sound_"));
        Assert.Contains("ad: ShowBannerAtTop", printed);
        // With 16 levels cleared, none of the three pages opened by Play, Next, Next shows a lock.
        Assert.DoesNotContain(states.SelectMany(s=>s), word=>word.StartsWith("Lock_"));
    }

    [Fact]
    public void Play_opens_level_selection_and_Back_returns()
    {
        var (printed, states)=Session.Run(1, 0, "click Play", "click Back");
        Assert.Contains("LevelSelection_Panel", states[1]);
        Assert.DoesNotContain("Main_Menu_Panel", states[1]);
        Assert.Contains("ad: ShowInterstitial", printed);
        Assert.Contains("Main_Menu_Panel", states[2]);
        Assert.DoesNotContain("LevelSelection_Panel", states[2]);
    }

    [Fact]
    public void Next_and_Previous_move_between_the_three_pages()
    {
        var (_, states)=Session.Run(1, 0, "click Play", "click Next", "click Next", "click Previous", "click Previous");
        var pages=new[]{1, 2, 3, 2, 1};
        for(int i=0; i<pages.Length; i++)
        {
            // Pages run 1, 2, 3, 2, 1 over states[1] to states[5]; Previous shows only past page 1
            // and Next only before page 3.
            Assert.Equal("Page_"+pages[i], Assert.Single(states[i+1], word=>word.StartsWith("Page_")));
            Assert.Equal(pages[i]>1, states[i+1].Contains("Previous"));
            Assert.Equal(pages[i]<3, states[i+1].Contains("Next"));
        }
    }

    [Fact]
    public void Sound_off_and_on_is_kept_when_the_menu_opens_again()
    {
        var (_, states)=Session.Run(1, 0, "click SoundOff", "click Play", "click Level_1", "wait 5.1", "click Pause_Func", "click Home_Func", "wait 0.1", "click SoundOn");
        // states[1] follows SoundOff and states[7] is the menu reopened after Home_Func and a
        // short wait, so both must keep volume 0.
        foreach(var state in new[]{states[1], states[7]})
        {
            Assert.Contains("volume 0", state);
            Assert.Contains("Sound_Off", state);
            Assert.DoesNotContain("Sound_On", state);
        }
        Assert.Contains("volume 1", states[8]);
        Assert.Contains("Sound_On", states[8]);
        Assert.DoesNotContain("Sound_Off", states[8]);
    }

    [Fact]
    public void Links_open_their_addresses_and_Share_shares_the_game()
    {
        var (printed, _)=Session.Run(1, 0, "click More", "click RateUs", "click Parking_Icon", "click Racing_Icon", "click Share");
        // The four link clicks must give four different https addresses.
        Assert.Equal(4, printed.Where(line=>line.StartsWith("OpenURL https://")).Distinct().Count());
        Assert.Contains(printed, line=>line.StartsWith("share: ") && line.Contains(" https://"));
    }

    [Fact]
    public void Escape_asks_to_quit_No_returns_and_Yes_ends_the_program()
    {
        var (printed, states)=Session.Run(1, 0, "key Escape", "click No", "key Escape", "click Yes", "click Play");
        Assert.Contains("Quit_Panel", states[1]);
        Assert.DoesNotContain("Main_Menu_Panel", states[1]);
        Assert.Contains("ad: ShowUnityHeyzappApplovinAdmob", printed);
        Assert.Contains("Main_Menu_Panel", states[2]);
        Assert.DoesNotContain("Quit_Panel", states[2]);
        // Yes ends the program, so the final click Play adds no state: one opening state plus four
        // commands.
        Assert.Equal(5, states.Length);
    }

    [Fact]
    public void A_level_loads_after_five_seconds_of_loading_screen()
    {
        // After 4.9 s states[3] is still scene 0, and only after the further 0.2 s, 5.1 s in all,
        // does states[4] show scene 1.
        var (_, states)=Session.Run(3, 0, "click Play", "click Level_3", "wait 4.9", "wait 0.2");
        Assert.Contains("Loading_Panel", states[2]);
        Assert.DoesNotContain("LevelSelection_Panel", states[2]);
        Assert.DoesNotContain("BG_Panel", states[2]);
        Assert.Contains("scene 0", states[3]);
        Assert.Contains("scene 1", states[4]);
        Assert.Contains("Level_3", states[4]);
    }
}
