/*
 * A buy popup that keeps its open parameter as the typed Parameter. Opened with any other
 * parameter type, parameter ends up null.
 */
using System;
using UI;

public class TradingHallBuyPopup : Popup
{
    public class Parameter : PopupParameter
    {
        public TradingHallData.BuyGoodData buyGoodData;
        public int itemUnitPrice;
        public int itemCount;
        public TradingHallCatalog catalog;
        public Action onBuyGoodSuccess;
    }

    public Parameter parameter;

    public override void OnOpen(UIParameter orgParam = null)
    {
        base.OnOpen(orgParam);
        parameter = orgParam as Parameter;
    }
}
