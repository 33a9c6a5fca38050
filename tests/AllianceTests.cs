/*
 * xUnit tests for the alliance popups and views. Each test starts a game through Game.Start, often
 * with a hook that edits the GameServer stub's tables. Popups are opened through UIManager by
 * their type name, and results are read back from the server tables, the client database or
 * UIManager's popup list.
 */
using System.Collections;
using UI;
using UnityEngine;
using Xunit;

public class AllianceTests
{
    static T OpenPopup<T>(UIControler.UIParameter param) where T : Popup
    {
        UIManager.inst.OpenPopup(typeof(T).Name, param);
        // The popup just opened is the last one in the list, because OpenPopup appends it.
        return (T)UIManager.inst.popups[UIManager.inst.popups.Count - 1];
    }

    static Hashtable ServerUser(long uid)
    {
        // Server users are keyed by long, and a boxed int key would not match one, hence the long
        // parameter.
        return (Hashtable)GameServer.users[uid];
    }

    /// <summary>
    /// With usurp shown after more than 7 days away, "next" is the second active child in the grid
    /// and sits at -100; at 6 days usurp is hidden and "next" sits first at 0.
    /// </summary>
    [Theory]
    [InlineData(8, -100f)]
    [InlineData(6, 0f)]
    public void DukeViewShowsUsurpAfterAWeekAway(int daysAway, float nextButtonY)
    {
        Game.Start(() => ServerUser(1)["last_login"] = GameServer.time - daysAway * 24 * 3600);
        GameObject view = new GameObject("DukeView");
        // The view is built inactive and activated only after grid and buttons are assigned, so
        // the checker's activation runs with them in place.
        view.SetActive(false);
        AllianceDukeViewChecker checker = view.AddComponent<AllianceDukeViewChecker>();
        checker.grid = new GameObject("grid").AddComponent<UIGrid>();
        checker.usurpBtn = new GameObject("usurp");
        GameObject next = new GameObject("next");
        checker.usurpBtn.transform.SetParent(checker.grid.transform);
        next.transform.SetParent(checker.grid.transform);
        view.SetActive(true);
        Assert.Equal((daysAway > 7, nextButtonY), (checker.usurpBtn.activeSelf, next.transform.localPosition.y));
    }

    [Fact]
    public void KickRemovesMemberAndTellsChat()
    {
        Game.Start();
        // Uid 4 shares the player's alliance, so the server's kick sets that user's alliance_id to
        // 0 and the chat message names "Dagny".
        OpenPopup<AllianceKickPopup>(new AllianceKickPopup.Parameter { uid = 4, name = "Dagny" }).OnYes();
        OpenPopup<AllianceKickPopup>(null).OnNo();
        Hashtable message = (Hashtable)GameServer.allianceChat[0];
        Assert.Equal((0, 0L, "kick", "Dagny"), (UIManager.inst.popups.Count, ServerUser(4)["alliance_id"], message["type"], ((ArrayList)message["params"])[0]));
    }

    [Fact]
    public void RefusedKickSendsNoMessage()
    {
        Game.Start();
        // Uid 2 belongs to another alliance, so the server refuses the kick and no chat message is
        // sent.
        OpenPopup<AllianceKickPopup>(new AllianceKickPopup.Parameter { uid = 2, name = "Brunhild" }).OnYes();
        Assert.Empty(GameServer.allianceChat);
    }

    [Fact]
    public void TransferMakesTargetLeader()
    {
        Game.Start();
        bool? result = null;
        // The server makes uid 4 the creator of the player's alliance, which the client database
        // then shows for alliance 10.
        OpenPopup<AllianceTransferPopup>(new AllianceTransferPopup.Parameter { targetUid = 4, callback = (ret, data) => result = ret }).OnYes();
        OpenPopup<AllianceTransferPopup>(null).OnNo();
        Assert.Equal((0, true, 4L), (UIManager.inst.popups.Count, result, DB.DBManager.inst.DB_Alliance.Get(10).creatorId));
    }

    [Fact]
    public void UsurpAndPrivilegePopups()
    {
        Game.Start();
        AllianceUsurpPopup usurp = OpenPopup<AllianceUsurpPopup>(null);
        Assert.Equal("1000", usurp.goldLabel.text);
        usurp.OnCloseBtnClick();
        OpenPopup<AllianceRankPrivilegePopup>(null).OnClosePressed();
        Assert.Empty(UIManager.inst.popups);
    }

    [Fact]
    public void FundShowsCountAndTexture()
    {
        Game.Start();
        AllianceFundRender fund = Game.Build<AllianceFundRender>();
        fund.FeedData(25);
        Assert.Equal(("25", "alliance_fund"), (fund.fundCount.text, fund.fundImage.mainTexture.name));
    }
}
