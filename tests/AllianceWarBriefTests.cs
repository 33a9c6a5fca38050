/*
 * xUnit tests for the alliance war brief dialog, its rank rows and the payload and data helpers
 * behind them. Each test seeds the GameServer stub through Game.Start, opens the dialog through
 * UIManager.OpenDlg and reads widget fields by name with the Game helpers. Game.Ticks advances
 * time in seconds, so countdowns and the war's start can be checked. The last two tests call
 * DatabaseTools.UpdateData and AllianceWarRankData.Decode directly.
 */
using System.Collections;
using System.Linq;
using UI;
using UnityEngine;
using Xunit;

public class AllianceWarBriefTests
{
    static AllianceWarBriefDlg Open()
    {
        // OpenDlg closes any open dialog first, so each call gives a fresh brief.
        UIManager.inst.OpenDlg("AllianceWar/AllianceWarBriefDlg", null, true, true, true);
        return (AllianceWarBriefDlg)UIManager.inst.dialog;
    }

    static AllianceWarRankItem Row(int index)
    {
        // Rows come in child order, so index 0 is the top-ranked alliance.
        return UIManager.inst.dialog.GetComponentsInChildren<AllianceWarRankItem>()[index];
    }

    static string Labels(AllianceWarBriefDlg brief)
    {
        // The four labels are joined with "|" so one assert covers them all.
        return string.Join("|", new[] { "_labelMyScore", "_labelKingdom", "_rewardTipCount", "_labelStatus" }.Select(f => Game.Label(brief, f)));
    }

    static void Abroad()
    {
        ((Hashtable)GameServer.users[1L])["current_world_id"] = 2;
    }

    [Fact]
    public void OpenListsAlliancesByScore()
    {
        // One claimed reward id leaves a tip count of 1; the other tests show 2 with none claimed
        // and 0, with the tip hidden, with two claimed.
        Game.Start(() => GameServer.claimedRewards.Add(1L));
        AllianceWarBriefDlg brief = Open();
        string[] fields = { "_labelRank", "_labelKingdom", "_labelAllianceName", "_labelScore", "_labelLeaderName", "_labelLanguage", "_labelMemberCount", "_labelPower" };
        // Rows run by score, highest first (3000, 1200, 900), and the language column holds native
        // names from Language.GetLanguageName, such as "Deutsch".
        Assert.Equal(new[] { "1 #2 Wolves 3000 Brunhild Deutsch 1/50 3000000", "2 #1 Lions 1200 Arthur English 2/50 1200000", "3 #3 Ravens 900 Cid français 1/50 900000" },
            brief.GetComponentsInChildren<AllianceWarRankItem>().Select(row => string.Join(" ", fields.Select(f => Game.Label(row, f)))));
        Color gold = NGUIText.ParseColor32("FFD664FF", 0);
        // Row 1 is the player's own alliance: tagged as self, with no goto button, and its name
        // and sprite in gold, while row 0 gets a goto button and keeps its colour.
        Assert.Equal((true, false, gold, gold), (Game.Active(Row(1), "_rootSelfAllianceTag"), Game.Active(Row(1), "_buttonGoto"),
            Game.Child<UILabel>(Row(1), "_labelAllianceName").color, Game.Child<UISprite>(Row(1), "_allSpriteChangeColor").color));
        Assert.Equal((false, true, "alliance_symbol_20"), (Game.Active(Row(0), "_rootSelfAllianceTag"), Game.Active(Row(0), "_buttonGoto"),
            Game.Child<AllianceSymbol>(Row(0), "_allianceSymbol").symbol.spriteName));
        Assert.NotEqual(gold, Game.Child<UISprite>(Row(0), "_allSpriteChangeColor").color);
        Assert.Equal("My score: 500|Current kingdom: #1|1|Ends in 1:00:00", Labels(brief));
        Game.Ticks(1);
        // One tick of one second takes the countdown from 1:00:00 to 0:59:59.
        Assert.Equal("Ends in 0:59:59", Game.Label(brief, "_labelStatus"));
    }

    [Fact]
    public void AbroadBeforeStartNamesTarget()
    {
        // A start 90 seconds ahead shows as "Starts in 0:01:30", and the abroad player sees
        // kingdom #2 with Wolves named as the target.
        Game.Start(() => { Abroad(); GameServer.warStartTime = GameServer.time + 90; GameServer.claimedRewards.AddRange(new[] { 1L, 2L }); });
        AllianceWarBriefDlg brief = Open();
        Assert.Equal("My score: 500|Current kingdom: #2[ff0000ff](Target: Wolves)[-]|0|Starts in 0:01:30", Labels(brief));
        Assert.False(Game.Active(brief, "_rewardTipGo"));
    }

    [Fact]
    public void FailedRankRequestKeepsLabels()
    {
        // A war start of 0 makes the server refuse the rank request, so no rows appear and the
        // score stays 0.
        Game.Start(() => GameServer.warStartTime = 0);
        AllianceWarBriefDlg brief = Open();
        Assert.Empty(brief.GetComponentsInChildren<AllianceWarRankItem>());
        Assert.Equal("My score: 0|Current kingdom: #1|2|Ends in 1:00:00", Labels(brief));
    }

    [Fact]
    public void RowsExpandRememberedAndTrace()
    {
        Game.Start();
        Open();
        // The expanded state survives closing and reopening the dialog until the row is closed
        // again.
        Row(0).OnOpenButtonClicked();
        Open();
        Assert.True(Game.Active(Row(0), "_rootShowWhenOpened") && !Game.Active(Row(0), "_rootShowWhenClosed"));
        Row(0).OnCloseButtonClicked();
        Open();
        Assert.False(Game.Active(Row(0), "_rootShowWhenOpened"));
        // Tracing Wolves asks for their members' positions; their one member stands at world 2, x
        // 102, y 202.
        Row(0).OnTraceMemberPositionClicked();
        Coordinate mark = AllianceWarPayload.Instance.AllianceTrackMarks.Single();
        Assert.Equal((2, 102, 202), (mark.K, mark.X, mark.Y));
    }

    [Fact]
    public void GotoWaitsForWarThenInvades()
    {
        Game.Start(() => GameServer.warStartTime = GameServer.time + 5);
        Open();
        UIManager.inst.OpenPopup("AllianceRankPrivilegePopup", null);
        // Five seconds before the start, goto only shows a toast.
        Row(0).OnButtonGotoClicked();
        Assert.Equal("The alliance war has not started yet.", UIManager.inst.toast.text);
        Game.Ticks(5);
        Row(0).OnButtonGotoClicked();
        // Once the war has started, goto closes the dialog and every popup, switches to PvP mode
        // and centres the map on the invade position.
        Assert.True(UIManager.inst.dialog == null && UIManager.inst.popups.Count == 0);
        Assert.Equal(GameEngine.GameMode.PVPMode, GameEngine.Instance.CurrentGameMode);
        Coordinate view = AllianceWarPayload.Instance.MapViewCenter;
        Assert.Equal((2, 102, 202), (view.K, view.X, view.Y));
    }

    [Fact]
    public void GoHomeCloseAndScoreReward()
    {
        Game.Start(Abroad);
        // Going home while abroad closes the dialog and clears the foreigner state; asking again
        // at home only shows a toast.
        Open().OnButtonGoBackHomeClicked();
        Assert.True(UIManager.inst.dialog == null && !PlayerData.inst.userData.IsForeigner);
        AllianceWarBriefDlg brief = Open();
        brief.OnButtonGoBackHomeClicked();
        Assert.Equal("You are already in your home kingdom.", UIManager.inst.toast.text);
        brief.OnScoreRewardClicked();
        // No prefab answers this path, so the popup is a blank GameObject named after the full
        // path.
        Assert.Equal("AllianceWar/AllianceWarScoreRewardPopup", UIManager.inst.popups.Single().gameObject.name);
        brief.OnButtonCloseClicked();
        Game.Ticks(2);
        // After closing, two more ticks leave the closed dialog's countdown at 1:00:00, so it
        // stopped when the dialog closed.
        Assert.True(UIManager.inst.dialog == null && Game.Label(brief, "_labelStatus") == "Ends in 1:00:00");
    }

    [Fact]
    public void UpdateDataConvertsServerValues()
    {
        Hashtable data = new Hashtable { { "long", 7L }, { "double", 3.0 }, { "string", "12" } };
        int a = 0, b = 0, missing = 4;
        long c = 0;
        // The non-short-circuit & and | make every UpdateData call run, so each conversion is
        // exercised: long 7 into an int, double 3.0 into an int, and string "12" into a long.
        Assert.True(DB.DatabaseTools.UpdateData(data, "long", ref a) & DB.DatabaseTools.UpdateData(data, "double", ref b) & DB.DatabaseTools.UpdateData(data, "string", ref c));
        // Writing the same value again returns false, and a missing key returns false and leaves 4
        // untouched.
        Assert.False(DB.DatabaseTools.UpdateData(data, "long", ref a) | DB.DatabaseTools.UpdateData(data, "none", ref missing));
        Assert.Equal((7, 3, 12L, 4), (a, b, c, missing));
    }

    [Fact]
    public void RankDecodeOfNonTableClears()
    {
        AllianceWarRankData rankData = new AllianceWarRankData();
        rankData.Decode(new Hashtable { { "rank", new ArrayList { new Hashtable() } } });
        // A reply that is not a table clears the rows decoded before.
        rankData.Decode("not a table");
        Assert.Empty(rankData.AllRankItemData);
    }
}
