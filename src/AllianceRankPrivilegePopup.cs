/*
 * Popup that only closes itself through the UI manager when asked.
 */
using UnityEngine;
using UI;

public class AllianceRankPrivilegePopup : UI.Popup
{
    public void OnClosePressed()
    {
        UIManager.inst.ClosePopup(ID, null);
    }
}
