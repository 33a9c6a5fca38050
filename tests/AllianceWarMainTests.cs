/*
 * Opens the alliance war main dialog through UIManager for wars placed relative to the current
 * server timestamp, then checks its labels, its state panels, its popups and the war state
 * computation. War turns three offsets into absolute start, end and close times. Open wraps the
 * war in a Parameter and reads back the manager's current dialog.
 */
using System.Linq;
using UI;
using Xunit;
using State = AllianceWarActivityData.AllianceWarState;

public class AllianceWarMainTests
{
    /// <summary>
    /// The offsets are added to the server timestamp read at call time. Keeping them in the order
    /// start, end, close keeps the phases in sequence.
    /// </summary>
    static AllianceWarActivityData War(int startIn, int endIn, int closeIn)
    {
        int now = NetServerTime.inst.ServerTimestamp;
        return new AllianceWarActivityData { startTime = now + startIn, endTime = now + endIn, closeTime = now + closeIn };
    }

    static AllianceWarMainDlg Open(AllianceWarActivityData war)
    {
        // A null war passes a null parameter rather than an empty Parameter, and the title is then
        // expected to be empty.
        UIManager.inst.OpenDlg("AllianceWar/AllianceWarMainDlg", war == null ? null : new AllianceWarMainDlg.Parameter { allianceWarData = war }, true, true, true);
        return (AllianceWarMainDlg)UIManager.inst.dialog;
    }

    [Fact]
    public void OpenShowsStateAndUserScore()
    {
        Game.Start();
        AllianceWarMainDlg main = Open(War(60, 120, 180));
        Assert.Equal(("Alliance War", "500", "2"), (main.title.text, main.userScroeLabel.text, main.userRewardTipCount.text));
        Assert.True(main.stateManager.prepareState.gameObject.activeSelf && !main.stateManager.endState.gameObject.activeSelf);
        Assert.True(main.userScoreGo.activeSelf && main.userRewardTipGo.activeSelf);
        // When every time is in the past, the end panel shows and the user score is hidden.
        main = Open(War(-180, -120, -60));
        Assert.True(main.stateManager.endState.gameObject.activeSelf && !main.userScoreGo.activeSelf);
        Assert.Equal(string.Empty, Open(null).title.text);
    }

    [Fact]
    public void ButtonsOpenPopupsAndCloseReleases()
    {
        Game.Start();
        AllianceWarMainDlg main = Open(War(-60, 120, 180));
        main.OnAwardButtonClicked();
        main.OnScoreRewardClicked();
        Assert.Equal(new[] { "AllianceWar/AllianceRewardInstructionPopup", "AllianceWar/AllianceWarScoreRewardPopup" }, UIManager.inst.popups.Select(p => p.gameObject.name));
        UIManager.inst.CloseDlg(null);
        // Closing the dialog must clear the state manager's change callback.
        Assert.Null(main.stateManager.OnStateChangeTo);
    }

    [Fact]
    public void StateEdges()
    {
        Game.Start();
        // Boundaries traced: a start equal to now already counts as FightStart, an end equal to
        // now gives FightComplete, and a close equal to now gives End.
        Assert.Equal(new[] { State.Prepare, State.FightStart, State.FightStart, State.FightComplete, State.End },
            new[] { War(1, 2, 3), War(0, 1, 2), War(-1, 1, 2), War(-1, 0, 1), War(-2, -1, 0) }.Select(w => w.GetAllianceWarState()));
    }
}
