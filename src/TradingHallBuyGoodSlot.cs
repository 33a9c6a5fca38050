/*
 * Shows one buy order in a trading hall list and opens the buy popup for it. SetData stores the
 * order's values and refreshes the labels, and the buy button passes those same stored values to
 * the popup, so SetData must run first.
 */
using UnityEngine;
using System.Collections.Generic;
using I2.Loc;
using UI;

public class TradingHallBuyGoodSlot : MonoBehaviour
{
    [SerializeField] private UILabel _labelBuyIndex;
    [SerializeField] private UILabel _labelItemCount;
    [SerializeField] private UILabel _labelItemUnitPrice;
    
    private TradingHallData.BuyGoodData _buyGoodData;
    private int _buyIndex;
    private int _itemUnitPrice;
    private int _itemCount;
    private TradingHallCatalog _catalog;
    
    public System.Action OnBuyGoodSuccess;
    
    /// <summary>
    /// The catalog is optional and is only handed on to the popup.
    /// </summary>
    public void SetData(TradingHallData.BuyGoodData buyGoodData, int itemUnitPrice, int itemCount, int buyIndex, TradingHallCatalog catalog = null)
    {
        _buyGoodData = buyGoodData;
        _buyIndex = buyIndex;
        _itemUnitPrice = itemUnitPrice;
        _itemCount = itemCount;
        _catalog = catalog;
        
        UpdateUI();
    }
    
    public void OnBuyBtnPressed()
    {
        UIManager.inst.OpenPopup("TradingHall/TradingHallBuyPopup", new TradingHallBuyPopup.Parameter()
        {
            buyGoodData = _buyGoodData,
            itemUnitPrice = _itemUnitPrice,
            itemCount = _itemCount,
            catalog = _catalog,
            onBuyGoodSuccess = () =>
            {
                // The delegate is read when the popup reports success, so listeners added after
                // the popup opened still run, and a missing listener is skipped.
                if (OnBuyGoodSuccess != null)
                    OnBuyGoodSuccess();
            }
        });
    }
    
    private Dictionary<string, string> _buyParam = new Dictionary<string, string>();
    private void UpdateUI()
    {
        // With no order data, the labels keep whatever text they last showed.
        if (_buyGoodData == null)
            return;
        
        _labelBuyIndex.text = _buyIndex.ToString();
        // The dictionary is reused on every refresh, and Add throws on a duplicate key, so the old
        // "0" entry is cleared first; a count of 5 maps "0" to "5".
        _buyParam.Clear();
        _buyParam.Add("0", _itemCount.ToString());
        _labelItemCount.text = ScriptLocalization.GetWithPara("id_in_stock", _buyParam, true);
            
        _labelItemUnitPrice.text = Utils.FormatThousands(_itemUnitPrice.ToString());
    }
}
