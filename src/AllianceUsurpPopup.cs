/*
 * Two-button message box that shows a fixed gold amount when opened and can close itself.
 */
using UnityEngine;
using UI;
public class AllianceUsurpPopup : MessageBoxWith2Buttons
{
    public UILabel goldLabel;
    public override void OnOpen(UIControler.UIParameter orgParam)
    {
		base.OnOpen(orgParam);
        goldLabel.text = "1000";
    }

    public void OnCloseBtnClick()
    {
        UIManager.inst.ClosePopup(ID, null);
    }
}
