/*
 * These tests check startup loading: the slider stays at 0 through 0.9 s, moves by 1.1 s, and the
 * loading object is gone by 2.1 s. Loading then shows the mode screen and network link and plays
 * "Slogen". The seven-day reward appears only when item 1150 is held or dialogue 2001 was visited.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : GameTest
{
    static void Load()
    {
        GameObject loading = Object.Instantiate(Resources.Load<GameObject>("LoadingGameUI"));
        Slider slider = loading.GetComponent<LoadingGameUI>().slider;
        Host.Run(0.9f);
        Assert.Equal(0f, slider.value);
        Host.Run(0.2f);
        Assert.True(slider.value > 0f);
        Host.Run(1f);
        Assert.DoesNotContain(loading, Host.Roots);
        Assert.True(Shown("SelectModelUI"));
        Assert.True(Shown("UINetworkLink"));
        Assert.Equal("Slogen", MusicManager.instance.m_lastPlayed);
    }

    [Fact]
    public void LoadingOpensModeScreenWithoutRewardOnNewGame()
    {
        Load();
        Assert.False(Shown("SevenDayRewardUI"));
    }

    [Fact]
    public void LoadingShowsRewardWhenTicketHeld()
    {
        ItemManager.instance.AddItem((ItemID)1150, 1);
        Load();
        Assert.True(Shown("SevenDayRewardUI"));
    }

    [Fact]
    public void LoadingShowsRewardWhenDialogueVisited()
    {
        PlayerPrefs.SetInt("speak_visit_2001", 1);
        Load();
        Assert.True(Shown("SevenDayRewardUI"));
    }

    [Fact]
    public void ModeScreenOpensRoleScreen()
    {
        Load();
        SelectModelUI.instance.OnClickSelectRole();
        Assert.True(Shown("UIMain"));
        Assert.False(Shown("SelectModelUI"));
    }
}
