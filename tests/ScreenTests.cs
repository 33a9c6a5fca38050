/*
 * Exercises screen widgets under the harness's one-second ticks: the timed show and hide cycle of
 * the info board with Stop and Resume, the callbacks of the lottery confirm popup, selection
 * between sibling Merlin exchange catalogs, the kingdom boss banner, zeroing and closing of the
 * storehouse dialog, and the trading hall slot handing a purchase to its popup. Each test builds
 * the parts it needs, either from prefabs or from bare objects.
 */
using System.Collections;
using System.Linq;
using DB;
using UI;
using UnityEngine;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void InfoBoardCyclesUntilStopped()
    {
        Game.Start();
        InfoBoard board = Game.Build<InfoBoard>();
        board.showtime = 5;
        board.hidetime = 3;
        board.Init("alliance_warfare_name");
        Assert.Equal(("Alliance War", 12 * 10 + 85), (board.banner.text, board.board.width));
        // Expected timeline from Init: both parts are hidden after 3 ticks, the board shows with
        // banner width 0 after 8, the banner reaches 60 after 9, and the board hides with the
        // banner at 120 after 13.
        Game.Ticks(3);
        Assert.False(board.banner.gameObject.activeSelf || board.board.gameObject.activeSelf);
        Game.Ticks(5);
        Assert.Equal((true, 0), (board.board.gameObject.activeSelf, board.banner.width));
        Game.Ticks(1);
        Assert.Equal(60, board.banner.width);
        Game.Ticks(4);
        Assert.Equal((false, 120), (board.board.gameObject.activeSelf, board.banner.width));
        Game.Ticks(4);
        // Stop after 17 ticks holds the cycle: eight more ticks leave the board hidden and the
        // banner at 60. After Resume, the board is active again within 8 ticks.
        board.Stop();
        Game.Ticks(8);
        Assert.Equal((false, 60), (board.board.gameObject.activeSelf, board.banner.width));
        board.Resume();
        Game.Ticks(8);
        Assert.True(board.board.gameObject.activeSelf);
    }

    [Fact]
    public void LotteryConfirmCallsBackAfterClosing()
    {
        Game.Start();
        string pressed = null;
        // Each callback records the popup count when it runs, so the expected "okay0close0" means
        // both fire after the popup has closed.
        UIManager.inst.OpenPopup("LotteryDiyConfirmPopup", new LotteryDiyConfirmPopup.Parameter
        {
            title = "Draw?", content = "50 gold", buttonText = "Go",
            onOkayButtonPressed = () => pressed += "okay" + UIManager.inst.popups.Count,
            onCloseButtonPressed = () => pressed += "close" + UIManager.inst.popups.Count,
        });
        LotteryDiyConfirmPopup popup = (LotteryDiyConfirmPopup)UIManager.inst.popups[0];
        Assert.Equal("Draw? 50 gold Go", popup.titleText.text + " " + popup.contentText.text + " " + popup.buttonText.text);
        popup.OnOkayBtnPressed();
        popup.OnCloseBtnPressed();
        // With a null parameter, pressing okay only closes the popup and adds nothing to pressed.
        UIManager.inst.OpenPopup("LotteryDiyConfirmPopup", null);
        ((LotteryDiyConfirmPopup)UIManager.inst.popups[0]).OnOkayBtnPressed();
        Assert.Equal(("okay0close0", 0), (pressed, UIManager.inst.popups.Count));
    }

    [Fact]
    public void MerlinCatalogSelectsTheClickedOne()
    {
        Game.Start();
        // Both catalogs share one parent, so selecting one can clear its sibling. Each
        // _labelSelected is moved under a "selected" node whose active flag the test reads.
        GameObject list = new GameObject("catalogs");
        MerlinTrialsExchangeCatalog[] catalogs = { Game.Build<MerlinTrialsExchangeCatalog>(), Game.Build<MerlinTrialsExchangeCatalog>() };
        GameObject[] selected = { new GameObject("selected"), new GameObject("selected") };
        for (int i = 0; i < 2; i++)
        {
            catalogs[i].transform.SetParent(list.transform);
            selected[i].transform.SetParent(catalogs[i].transform);
            Game.Node(catalogs[i], "_labelSelected").transform.SetParent(selected[i].transform);
        }
        // "all" starts selected. "equipment" starts unselected and its unselected label reads
        // "Equipment".
        catalogs[0].SetData("all");
        catalogs[1].SetData("equipment");
        Assert.Equal((true, false, "Equipment"), (selected[0].activeSelf, selected[1].activeSelf, Game.Label(catalogs[1], "_labelUnselected")));
        string clicked = null;
        catalogs[1].OnCategoryClicked = category => clicked += category;
        catalogs[1].OnCategoryClick();
        // Two clicks add "equipment" only once, so clicking a catalog that is already selected
        // does not call back again.
        catalogs[1].OnCategoryClick();
        Assert.Equal((false, true, "equipment"), (selected[0].activeSelf, selected[1].activeSelf, clicked));
    }

    [Fact]
    public void KingdomBossBannerShowsBossAndTroops()
    {
        Game.Start(() => GameServer.configs["kingdom_boss"] = new Hashtable { { "1", new Hashtable { { "id", 1L }, { "name", "kingdom_boss_name_1" }, { "level", 12L } } } });
        PVPKingdomBossBanner banner = Game.Build<PVPKingdomBossBanner>();
        banner.UpdateUI(new TileData { KingdomBossData = new KingdomBossData { configId = 1, CurrentTroopCount = 2500, StartTroopCount = 8000 } });
        // Updating with an empty TileData is expected to leave the boss already shown unchanged.
        banner.UpdateUI(new TileData());
        // 2500 of 8000 troops gives 0.3125, shown as 31.25%.
        Assert.Equal("Frost Giant|12|31.25%", string.Join("|", new[] { "m_bossName", "m_bossLevel", "m_progressDesc" }.Select(f => Game.Child<TextMesh>(banner, f).text)));
        Assert.Equal(0.3125f, Game.Child<UISpriteMeshProgressBar>(banner, "m_troopProgressBar").progress);
    }

    [Fact]
    public void StorehouseZeroesAndCallsBackOnClose()
    {
        Game.Start();
        StorehouseInfoDlg info = Game.Build<StorehouseInfoDlg>();
        PageTabsMonitor tabs = new GameObject("tabs").AddComponent<PageTabsMonitor>();
        tabs.transform.SetParent(info.transform);
        // SetDetails is expected to reset the sibling tabs from 1 to 0 and write "0" into every
        // resource label.
        tabs.currentTab = 1;
        bool finished = false;
        info.SetDetails(() => finished = true);
        StorehouseInfoDlg.ResourceGroup[] groups = { info.mResourcesProtected, info.mResourcesUnprotected };
        Assert.All(groups.SelectMany(g => new[] { g.mFoodValue, g.mWoodValue, g.mOreValue }), label => Assert.Equal("0", label.text));
        Assert.Equal(0, tabs.currentTab);
        info.OnCloseBtnPressed();
        // Unity's overloaded bool check makes !info true once the dialog object is destroyed, so
        // closing both runs the callback and destroys the dialog.
        Assert.True(finished && !info);
    }

    [Fact]
    public void TradingHallSlotBuysThroughThePopup()
    {
        Game.Start();
        TradingHallBuyGoodSlot slot = Game.Build<TradingHallBuyGoodSlot>();
        TradingHallData.BuyGoodData good = new TradingHallData.BuyGoodData();
        TradingHallCatalog catalog = new TradingHallCatalog();
        slot.SetData(good, 1234567, 8, 3, catalog);
        // The unit price 1234567 prints with thousands separators, 8 goes into the stock text and
        // 3 is the index label.
        Assert.Equal("3|In stock: 8|1,234,567", Game.Label(slot, "_labelBuyIndex") + "|" + Game.Label(slot, "_labelItemCount") + "|" + Game.Label(slot, "_labelItemUnitPrice"));
        bool bought = false;
        slot.OnBuyGoodSuccess = () => bought = true;
        slot.OnBuyBtnPressed();
        // Buying opens the buy popup, whose parameter carries the slot's data. Invoking its
        // success callback must reach the slot's OnBuyGoodSuccess.
        TradingHallBuyPopup.Parameter parameter = ((TradingHallBuyPopup)UIManager.inst.popups[0]).parameter;
        parameter.onBuyGoodSuccess();
        Assert.Equal((good, 1234567, 8, catalog, true), (parameter.buyGoodData, parameter.itemUnitPrice, parameter.itemCount, parameter.catalog, bought));
    }
}
