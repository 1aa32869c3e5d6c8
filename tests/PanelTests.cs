/*
 * These tests drive several small panels and check what they show, hide or change. The panels are
 * notice popups with timers and answer callbacks, the buy-all-stars panel, the channel sign-in
 * button, menu panel toggles, the map role animation, model spawning, dialogue id parsing and an
 * enable logger. Log captures console output so that logged messages can be asserted. FlushProbe
 * counts Flush calls, so a test can see that showing a panel reached the components on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class FlushProbe : MonoBehaviour
{
    public int flushed;
    /// <summary>
    /// Private and uncalled in these files, so only a message sent by name reaches it;
    /// MenuPanelsTurnOnAndOff expects exactly one.
    /// </summary>
    void Flush() => flushed++;
}

public class PanelTests : GameTest
{
    /// <summary>
    /// Swaps Console.Out for a buffer while action runs and returns all text written, newlines
    /// included.
    /// </summary>
    static string Log(Action action)
    {
        TextWriter old = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            // Restored in finally so a throwing action cannot leave later output going into this
            // buffer.
            Console.SetOut(old);
        }
        return log.ToString();
    }

    /// <summary>
    /// Valid only after a Show has created the NoticeUI instance.
    /// </summary>
    static string Notice() => NoticeUI.instance.labMessage.text;

    [Fact]
    public void NoticeShowsAndHidesAfterItsTime()
    {
        NoticeUI.Show("a", null, 1f);
        Assert.True(Shown("NoticeUI"));
        Assert.Equal("a", Notice());
        // With a 1 second time, the notice is still up at 0.9 s and gone at 1.1 s.
        Host.Run(0.9f);
        Assert.True(Shown("NoticeUI"));
        Host.Run(0.2f);
        Assert.False(Shown("NoticeUI"));
    }

    [Fact]
    public void NoticeWhileShownIsReplacedLaterByLatestAndDropsOldTimer()
    {
        NoticeUI.Show("a", null, 0.5f);
        NoticeUI.Show("b", null, 2f);
        NoticeUI.Show("c", null, 0f);
        // Shows made while a notice is up do not replace its text at once.
        Assert.Equal("a", Notice());
        Host.Run(0.1f);
        // After 0.1 s the latest text "c" is shown and "b" is skipped.
        Assert.Equal("c", Notice());
        // "c" has time 0 and is still up 3 s later, so the 0.5 s timer from "a" no longer hides
        // anything.
        Host.Run(3f);
        Assert.True(Shown("NoticeUI"));
        Assert.Equal("c", Notice());
    }

    [Fact]
    public void NoticeButtonsAnswerAndHide()
    {
        List<bool> answers = new List<bool>();
        // Each button hides the panel, and only OnConfirm passes true to the callback given to
        // Show.
        foreach (string button in new[] { "OnConfirm", "OnClose", "Close" })
        {
            NoticeUI.Show(button, b => answers.Add(b), 0f);
            Call(NoticeUI.instance, button);
            Assert.False(Shown("NoticeUI"));
        }
        Assert.Equal(new[] { true, false, false }, answers);
    }

    /// <summary>
    /// Held counts of items 101, 102 and 103, in that order.
    /// </summary>
    static int[] Roles() => new[] { 101, 102, 103 }.Select(id => ItemManager.instance.GetItem(id).Count).ToArray();

    [Fact]
    public void BuyAllStarsGrantsRolesOnlyWhenPaid()
    {
        UIBuyAllStar.Show();
        // Without a paid answer the panel stays open and no role is granted.
        UIBuyAllStar.instance.onClickBuy();
        Assert.True(Shown("UIBuyAllStar"));
        Assert.Equal(new[] { 0, 0, 0 }, Roles());
        ChannelSdk.AnswerPaidForTest(true);
        UIBuyAllStar.instance.onClickBuy();
        Assert.All(Roles(), c => Assert.True(c > 0));
        Assert.False(Shown("UIBuyAllStar"));
        UIBuyAllStar.Show();
        UIBuyAllStar.instance.OnClose();
        Assert.False(Shown("UIBuyAllStar"));
    }

    [Fact]
    public void ChannelButtonShowsOn360UntilSignedIn()
    {
        // The channel is read from GAME_CHANNEL; on Android360 an unsigned player sees the button.
        Environment.SetEnvironmentVariable("GAME_CHANNEL", "Android360");
        ChannelButton button = Open<ChannelButton>();
        Assert.True(button.gameObject.activeSelf);
        // Clicking only logs the request; the button stays visible until sign-in succeeds.
        Assert.Contains("sign-in requested", Log(button.OnClickChannel));
        Assert.True(button.gameObject.activeSelf);
        ChannelButton other = UnityEngine.Object.Instantiate(button);
        // A destroyed copy must not stop the success handler from hiding the live buttons.
        UnityEngine.Object.Destroy(UnityEngine.Object.Instantiate(button).gameObject);
        Open<ActivitysInterface>().LoginQHSuccess();
        Assert.Equal(1, PlayerPrefs.GetInt("HasLogin"));
        Assert.False(button.gameObject.activeSelf);
        Assert.False(other.gameObject.activeSelf);
    }

    [Fact]
    public void ChannelButtonHiddenElsewhereOrWhenSignedIn()
    {
        // With no channel set the button starts hidden, and on Android360 a stored HasLogin of 1
        // hides a fresh instance too.
        Assert.False(Open<ChannelButton>().gameObject.activeSelf);
        Environment.SetEnvironmentVariable("GAME_CHANNEL", "Android360");
        PlayerPrefs.SetInt("HasLogin", 1);
        Assert.False(UnityEngine.Object.Instantiate(Resources.Load<GameObject>("ChannelButton")).activeSelf);
    }

    [Fact]
    public void ActivitysInterfaceAwakeResetsSignIn()
    {
        PlayerPrefs.SetInt("HasLogin", 1);
        // Awake clears s_isLogin even though the HasLogin pref is 1.
        Open<ActivitysInterface>();
        Assert.False(ActivitysInterface.s_isLogin);
    }

    [Fact]
    public void MenuPanelsTurnOnAndOff()
    {
        MenuUIManager menu = Open<MenuUIManager>();
        menu.HidePanel(menu.MenuUI);
        Assert.False(menu.MenuUI.activeSelf);
        menu.ShowPanel(menu.MenuUI);
        Assert.True(menu.MenuUI.activeSelf);
        FlushProbe probe = menu.UpgradeMaxUI.AddComponent<FlushProbe>();
        Call(menu, "CloseUpgradeMaxUI");
        Assert.False(menu.UpgradeMaxUI.activeSelf);
        // Closing does not call Flush; showing calls it once.
        Call(menu, "ShowUpgradeMaxUI");
        Assert.True(menu.UpgradeMaxUI.activeSelf);
        Assert.Equal(1, probe.flushed);
    }

    [Fact]
    public void MapRoleOpensClosesAndResets()
    {
        MapRoleAni map = Open<MapRoleAni>();
        Animation role = map.rlRole.GetComponent<Animation>();
        // The role starts hidden so the test shows that PlayGroundOpen activates it.
        map.rlRole.SetActive(false);
        map.PlayGroundOpen();
        Assert.True(map.rlRole.activeSelf && map.rlGroundOpen.activeSelf && !map.rlGroundClose.activeSelf);
        Assert.True(role.IsPlaying("map_down"));
        map.PlayGroundClose();
        Assert.True(map.rlGroundClose.activeSelf && !map.rlGroundOpen.activeSelf);
        Assert.True(role.IsPlaying("map_jump"));
        map.Reset();
        Assert.True(map.rlGroundOpen.activeSelf && !map.rlGroundClose.activeSelf);
    }

    [Fact]
    public void ModelSpawnerCopiesModels()
    {
        LTUITest spawner = Open<LTUITest>();
        GameObject[] copies = { spawner.GetBoatModelByLevel(2), spawner.GetPetModelByID(5), spawner.GetPetModelByID(33), spawner.GetMaxRoleModel() };
        // Level 2 gives Boats[1]; pet id 5 gives Pets[5] and 33 gives Pets[2].
        Assert.Equal(new[] { "Boats[1](Clone)", "Pets[5](Clone)", "Pets[2](Clone)", "MaxLevelRole(Clone)" }, copies.Select(c => c.name));
        Assert.All(copies, c => Assert.Contains(c, Host.Roots));
        // Results are new clones placed among the scene roots, not the stored prefab references.
        Assert.DoesNotContain(spawner.Boats[1], copies);
    }

    [Fact]
    public void DialogueIdsSkipBadParts()
    {
        // "3_7_x_9" is split on underscores and the non-numeric "x" is dropped.
        SpeakModelLevel level = new SpeakModelLevel { speaks = "3_7_x_9" };
        level.init();
        Assert.Equal(new[] { 3, 7, 9 }, level.speaksList);
        level.speaks = "";
        // init rebuilds the list, so an empty string leaves it empty instead of keeping the old
        // ids.
        level.init();
        Assert.Empty(level.speaksList);
    }

    [Fact]
    public void TestOnEnabelLogsEachEnable()
    {
        string log = Log(() =>
        {
            GameObject go = Open<TestOnEnabel>().gameObject;
            go.SetActive(false);
            go.SetActive(true);
        });
        // One line for the enable in Open and one for the re-enable; Trim removes any '\r' left by
        // splitting on '\n'.
        Assert.Equal(2, log.Split('\n').Count(l => l.Trim() == "TestOnEnabel"));
    }
}
