/*
 * These tests cover the in-run panels: the death and resurrect screen with its score ranking, its
 * upgrade badge and forced first upgrade, and the pause panel with its exit menu. A cutscene skip
 * is checked last. Die sets the run score and opens GameRunUI before ResurrectUI, so the resurrect
 * screen sits on top of a run. The badge shows five minus the current role's level, and the mask
 * blocks leaving until a forced upgrade.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunScreenTests : GameTest
{
    static ResurrectUI Die(float score)
    {
        DynamicData.RunScore = score;
        Open<GameRunUI>();
        return Open<ResurrectUI>();
    }

    /// <summary>
    /// Reads the text of the "num" child under upgradeNumObj.
    /// </summary>
    static string Badge(ResurrectUI r) => r.upgradeNumObj.transform.FindChild("num").GetComponent<Text>().text;

    [Fact]
    public void DeathScreenShowsScoreAndForcesFirstUpgrade()
    {
        ResurrectUI r = Die(1200);
        // A score of 1200 ranks 6th, and the next rank starts at 2001 (1200 + 801).
        Assert.Equal(("1200", "第6名，再得801分超越下一名"), (r.scoreLabel.text, r.detailLabel.text));
        Assert.Equal(1, PlayerPrefs.GetInt("PlayGameCount_reg", 0));
        // Role 100 at level 1 gives 5 - 1 = 4.
        Assert.Equal("4", Badge(r));
        Assert.True(r.upgradeNumObj.activeSelf && r.upgradeMask.activeSelf);
        // While the mask is up, closing keeps the run screen.
        Call(r, "OnClose");
        Assert.True(Shown("GameRunUI"));
        Call(r, "OnUpgrade");
        Assert.True(Shown("UpgradeInGame") && UpgradeInGame.instance.m_isForced);
        Assert.Equal(100, UpgradeInGame.instance.m_data.Iitem.itemId);
        Assert.False(r.upgradeMask.activeSelf);
        // After the forced upgrade, closing outside a challenge goes to GameOverUI and not to the
        // result screen.
        Call(r, "OnClose");
        Assert.False(Shown("GameRunUI"));
        Assert.True(Shown("GameOverUI"));
        Assert.False(Shown("UIGameResult"));
    }

    [Fact]
    public void RoleUpgradeRefreshesBadgeAndChallengeEndsOnResult()
    {
        // Mission group 0 with a target point is the challenge path that ends on UIGameResult.
        GameDataManager.setVal(G_DataType.CurMissionGroupId, 0);
        GameDataManager.setVal(G_DataType.targetPoint, 7);
        ResurrectUI r = Die(60000);
        Assert.Equal("已是第一名", r.detailLabel.text);
        // Upgrading a role that is not current leaves the mask alone.
        RoleManager.instance.getRoleAttr(101).dealSuccess(DealReason.upgrade, 3);
        Assert.True(r.upgradeMask.activeSelf);
        RoleManager.instance.getRoleAttr(100).dealSuccess(DealReason.upgrade, 2);
        // Role 100 at level 2 gives 5 - 2 = 3 and clears the mask.
        Assert.Equal("3", Badge(r));
        Assert.False(r.upgradeMask.activeSelf);
        Call(r, "OnClose");
        Assert.False(Shown("GameRunUI") || Shown("GameOverUI"));
        Assert.False(GameRunUI.instance.m_targetPanel.activeSelf);
        Assert.True(Shown("UIGameResult"));
        Assert.Equal(7, UIGameResult.instance.m_message.targetPoint);
    }

    [Fact]
    public void BadgeOnlyForUnlockedRoleBelowFiveAndResurrectionNeedsPay()
    {
        RoleManager.instance.ICurrentID = 101;
        ResurrectUI r = Die(0);
        // The current role 101 is not owned, so no badge or mask appears.
        Assert.False(r.upgradeNumObj.activeSelf || r.upgradeMask.activeSelf);
        Call(r, "OnResurrection");
        Assert.True(Shown("ResurrectUI"));
        ChannelSdk.AnswerPaidForTest(true);
        // Resurrection closes the screen only after a paid answer.
        Call(r, "OnResurrection");
        Assert.False(Shown("ResurrectUI"));
        RoleManager.instance.ICurrentID = 100;
        ItemManager.instance.GetItem(100).Level = 5;
        Open<ResurrectUI>();
        // At level 5 there is no badge; the play count reaches 2 with the second open.
        Assert.False(r.upgradeNumObj.activeSelf || r.upgradeMask.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("PlayGameCount_reg", 0));
    }

    [Fact]
    public void PauseShowsRunStatsAndResumes()
    {
        Open<GameRunUI>();
        GameDataManager.setVal(G_DataType.CurCoinNum, 42);
        DynamicData.RunScore = 12.9f;
        DynamicData.RunTime = 75;
        LTUIInterface.instance.isPaused = true;
        PauseUI.Show();
        PauseUI p = PauseUI.instance;
        // A score of 12.9 shows as X12 (truncated), and 75 s shows as 01:15.
        Assert.Equal(("X42", "X12", "01:15"), (p.currentCoin.text, p.currentDebris.text, p.currentTimes.text));
        p.OnClose();
        Assert.False(Shown(PauseUI.c_name) || LTUIInterface.instance.isPaused);
        Assert.True(GameRunUI.instance.m_state);
    }

    [Fact]
    public void PauseMenuCancelStaysConfirmEndsRun()
    {
        Open<GameRunUI>();
        PauseUI.Show();
        PauseUI.instance.OnClickMenu();
        // Cancel keeps the pause panel and the run.
        UIUniversalView.instance.OnClickCancel();
        Assert.False(Shown("UIUniversalView") || ModelLevelManager.instance.isGameOver);
        Assert.True(Shown(PauseUI.c_name));
        LTUIInterface.instance.mInf.tutorial = true;
        PauseUI.instance.OnClickMenu();
        // Confirm closes the dialog, the pause panel and the run screen and sets isGameOver.
        UIUniversalView.instance.OnClickConfirm();
        Assert.False(Shown("UIUniversalView") || Shown(PauseUI.c_name) || Shown("GameRunUI"));
        Assert.True(ModelLevelManager.instance.isGameOver);
    }

    [Fact]
    public void SkipCutsceneEndsIt()
    {
        Open<SkipCGUI>().SkipCG();
        Assert.True(LTUIInterface.instance.mInf.cgOver);
    }
}
