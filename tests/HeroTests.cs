/*
 * Covers HeroSkills decoding and HeroKey equality, then several UI pieces: the highlight and press
 * callback of the fragment slot, the texts of the dragon skill property row, tab switching in the
 * legend dialog and what closing it does, and the boost row's text and arrow nodes. Most UI pieces
 * are built with Game.Build and read through child nodes found by name.
 */
using System.Collections;
using DB;
using UI;
using UnityEngine;
using Xunit;

public class HeroTests
{
    [Fact]
    public void HeroSkillsDecodeById()
    {
        HeroSkills heroSkills = new HeroSkills();
        // The string key becomes skill id 101, active_time goes from long to int, and the string
        // job_id becomes a long.
        heroSkills.Decode(new Hashtable { { "101", new Hashtable { { "active_time", 1500L }, { "job_id", "77" } } } });
        HeroSkills.Skill skill = heroSkills.GetSkill(101);
        Assert.Equal((1500, 77L), (skill.activeTime, skill.jobId));
        Assert.Null(heroSkills.GetSkill(102));
        // Decoding an ArrayList instead of a Hashtable leaves no skills, replacing the earlier
        // decode.
        heroSkills.Decode(new ArrayList());
        Assert.Empty(heroSkills.skills);
        // HeroKey values compare equal only when both uid and cityId match.
        Assert.Equal(new HeroKey { uid = 5, cityId = 2 }, new HeroKey { uid = 5, cityId = 2 });
        Assert.NotEqual(new HeroKey { uid = 5, cityId = 2 }, new HeroKey { uid = 5, cityId = 3 });
    }

    [Fact]
    public void FragmentSlotHighlightsOnlyItsHero()
    {
        Game.Start();
        ParliamentHeroInfo merlin = new ParliamentHeroInfo { name = "Merlin", fragmentCount = 12 };
        HeroInventoryFragmentSlot slot = Game.Build<HeroInventoryFragmentSlot>();
        ParliamentHeroInfo pressed = null;
        slot.OnFragmentPressed = hero => pressed = hero;
        // A click before SetData must not invoke the callback.
        slot.OnFragmentClicked();
        Assert.Null(pressed);
        slot.SetData(merlin);
        ParliamentHeroItem item = Game.Child<ParliamentHeroItem>(slot, "_parliamentHeroItem");
        Assert.Equal(("Merlin", "12", false), (item.labelName.text, item.labelFragmentCount.text, Game.Active(slot, "_highlightNode")));
        slot.OnFragmentClicked();
        // After a click, refreshing with the same hero lights the highlight, and refreshing with a
        // different hero turns it off.
        slot.RefreshUI(merlin);
        Assert.True(pressed == merlin && Game.Active(slot, "_highlightNode"));
        slot.RefreshUI(new ParliamentHeroInfo());
        Assert.False(Game.Active(slot, "_highlightNode"));
    }

    [Fact]
    public void DragonSkillRowShowsBothValues()
    {
        Game.Start();
        DragonSkillPropertyChangeItem row = Game.Build<DragonSkillPropertyChangeItem>();
        string Texts()
        {
            return Game.Label(row, "_labelPropertyName") + " " + Game.Label(row, "_labelCurrentValue") + " " + Game.Label(row, "_labelNextValue") + " " + Game.Active(row, "_rootCanLevelUp");
        }
        PropertyDefinition attack = new PropertyDefinition { Name = "Attack", IsPercentage = true };
        // With no current value, the current column shows 0%. The percent next value 0.125 shows
        // as 12.5%, and true shows the level-up root.
        row.SetData(null, new Benefits.BenefitValuePair { propertyDefinition = attack, value = 0.125f }, true);
        Assert.Equal("Attack 0% 12.5% True", Texts());
        row.SetData(new Benefits.BenefitValuePair { propertyDefinition = new PropertyDefinition { Name = "Troops" }, value = 300 }, null, false);
        // The expected text keeps the earlier name and current value, shows 0 for next and leaves
        // the level-up root hidden even though true is passed.
        row.SetData(null, null, true);
        Assert.Equal("Troops 300 0 False", Texts());
    }

    [Fact]
    public void LegendTabsSwitchPagesWhileShown()
    {
        Game.Start();
        LegendData legend = new LegendData();
        UIManager.inst.OpenDlg("LegendAddExpAndDevourDialog", new LegendAddExpAndDevourDialog.Parameter { legendData = legend }, true, true, true);
        LegendAddExpAndDevourDialog dialog = (LegendAddExpAndDevourDialog)UIManager.inst.dialog;
        GameObject exp = dialog.m_ExpPage.gameObject, devour = dialog.m_DevourPage.gameObject;
        Assert.True(exp.activeSelf && !devour.activeSelf && dialog.m_ExpPage.legendData == legend);
        // Switching to tab 1 hides the exp page, shows the devour page and hands it the same
        // legend.
        dialog.m_Tabs.SetCurrentTab(1, true);
        Assert.True(!exp.activeSelf && devour.activeSelf && dialog.m_DevourPage.legendData == legend);
        // The exp page is forced active so the next check shows that closing the dialog hides it.
        exp.SetActive(true);
        UIManager.inst.CloseDlg(null);
        Assert.False(exp.activeSelf);
        // Once the dialog is closed, switching tabs no longer activates a page.
        dialog.m_Tabs.SetCurrentTab(0, true);
        Assert.False(exp.activeSelf);
    }

    [Fact]
    public void BoostRowTextAndArrows()
    {
        Game.Start();
        BoostInfo boost = Game.Build<BoostInfo>();
        // The arrows are plain children named "arrow" and "arrow_down", which the boost row looks
        // up.
        GameObject up = new GameObject("arrow"), down = new GameObject("arrow_down");
        up.transform.SetParent(boost.transform);
        down.transform.SetParent(boost.transform);
        string Seed(float enhance, bool percent, bool higher, bool show)
        {
            boost.SeedData(new BoostInfo.Data { name = "Speed", enhance = enhance, ispercent = percent, isHigher = higher, showArrow = show });
            return boost.name.text + "|" + boost.enhance.text + "|" + up.activeSelf + "|" + down.activeSelf;
        }
        // A whole percentage prints without decimals and 0.125 prints as 12.50. Arrows appear only
        // when showArrow is set, the up arrow when the value is higher.
        Assert.Equal("Speed|+25 %|True|False", Seed(0.25f, true, true, true));
        Assert.Equal("Speed|+12.50 %|False|True", Seed(0.125f, true, false, true));
        // Zero and negative values get a leading space instead of a plus sign.
        Assert.Equal("Speed| 0 %|False|False", Seed(0f, true, true, false));
        Assert.Equal("Speed|+5|False|False", Seed(5f, false, false, false));
        Assert.Equal("Speed| -5|False|False", Seed(-5f, false, true, false));
    }
}
