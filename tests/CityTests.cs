/*
 * Checks the circle action buttons and idle state of building controllers, the parade ground's
 * path from selection to its dialog, and the timing of the troops progress bar. Buttons joins the
 * names that AddActionButton adds and appends IsIdleState, so one string covers both.
 */
using System.Collections.Generic;
using System.Linq;
using UI;
using UnityEngine;
using Xunit;

public class CityTests
{
    static string Buttons(BuildingControllerNew building)
    {
        List<CityCircleBtnPara> buttons = new List<CityCircleBtnPara>();
        // AddActionButton appends to the list passed by reference.
        building.AddActionButton(ref buttons);
        return string.Join(" ", buttons.Select(b => b.name)) + " " + building.IsIdleState();
    }

    [Fact]
    public void ResearchMenuAndIdleState()
    {
        Game.Start();
        BuildingControllerResearch research = new BuildingControllerResearch();
        research.InitBuilding();
        Assert.Equal("info upgrade research True", Buttons(research));
        // Setting a current research makes the research building stop reporting idle.
        ResearchManager.inst.CurrentResearch = "tech_infantry_1";
        Assert.False(research.IsIdleState());
        Assert.Equal("info upgrade True", Buttons(new BuildingControllerMilitaryTent()));
    }

    [Fact]
    public void ResearchUnderConstructionHasNoResearch()
    {
        // When the building is under construction, the research button is dropped and the building
        // does not report idle.
        Assert.Equal("info upgrade False", Buttons(new BuildingControllerResearch { underConstruction = true }));
    }

    [Fact]
    public void ParadeGroundOpensDialogUntilDisposed()
    {
        Game.Start();
        BuildingControllerParadeGround parade = new BuildingControllerParadeGround();
        parade.InitBuilding();
        parade.SelectBuilding();
        Assert.Equal("ParadeGroundDlg", UIManager.inst.dialog.gameObject.name);
        Assert.Equal("sfx_city_click_parade_ground", AudioManager.Instance.GetComponent<AudioSource>().clip.name);
        UIManager.inst.CloseDlg(null);
        // After Dispose, selecting the building must not open a dialog.
        parade.Dispose();
        parade.SelectBuilding();
        Assert.Null(UIManager.inst.dialog);
    }

    [Fact]
    public void TroopsProgressFollowsTheCurve()
    {
        Game.Start();
        ParadeGroundTroopsPercentProgress bar = Game.Build<ParadeGroundTroopsPercentProgress>();
        bar.curve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
        bar._ANIM_DURING_TIME = 2f;
        // The curve is linear and the duration is 2f, so after one 1f tick the bar is halfway to
        // 0.5 and reads 0.25. The expected text matches the second argument in both Setup calls.
        bar.Setup(0.5f, 0.25f);
        Game.Ticks(1);
        Assert.Equal(("25%", 0.25f), (bar.percentText.text, bar.progress.value));
        Game.Ticks(2);
        Assert.Equal(0.5f, bar.progress.value);
        bar.Setup(0f, 0.1234f, true);
        Game.Ticks(3);
        // 0.1234 is expected to show with one decimal, as 12.3%.
        Assert.Equal(("12.3%", 0f), (bar.percentText.text, bar.progress.value));
    }
}
