/*
 * Confirmation popup for kicking a member: OnShow keeps the uid and name from its parameter, and
 * OnYes uses them to request the kick and, if it succeeds, post an alliance chat message.
 */
using UnityEngine;
using UI;

/// <summary>
/// Alliance kick popup.
/// </summary>
public class AllianceKickPopup : Popup
{
    public class Parameter : Popup.PopupParameter
    {
        public long uid;
        public string name;
    }

    Parameter m_Parameter;

    public override void OnShow(UIControler.UIParameter orgParam)
    {
        base.OnShow(orgParam);
        m_Parameter = orgParam as Parameter;
    }

    public void OnNo()
    {
        UIManager.inst.ClosePopup(ID, null);
    }

    public void OnYes()
    {
        // The popup closes before the kick request is sent, so the callback runs after the popup
        // is gone.
        OnNo();
        AllianceManager.Instance.Kick(m_Parameter.uid, (ret, data) => {
            if (ret)
            {
                ChatMessageManager.SendAllianceMessage(ChatMessageManager.AllianceMessageType.kick, m_Parameter.name, string.Empty, string.Empty);
            }
        });
    }
}
