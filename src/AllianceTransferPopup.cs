/*
 * Confirms a leadership transfer: the target id and callback received in OnShow are kept until yes
 * closes the popup and asks the alliance manager to transfer.
 */
using UnityEngine;
using UI;


public class AllianceTransferPopup : UI.Popup
{
    public class Parameter : PopupParameter
    {
        public long                 targetUid;
        public System.Action<bool, object>  callback;
    }
    Parameter m_Parameter;

    public override void OnShow(UIControler.UIParameter orgParam)
    {
        base.OnShow(orgParam);
        // OnYes reads this, so callers must pass a Parameter.
        m_Parameter = orgParam as Parameter;
    }

    public void OnNo()
    {
        UIManager.inst.ClosePopup(ID, null);
    }

    public void OnYes()
    {
        OnNo();                 // Close popup first
        AllianceManager.Instance.TransferLeadership(m_Parameter.targetUid, m_Parameter.callback);
    }
}
