/*
 * When enabled, shows the usurp button only if the alliance creator's last login is more than
 * seven days (604800 seconds) before server time, then repositions the grid.
 */
using UnityEngine;
using DB;

public class AllianceDukeViewChecker : MonoBehaviour {
    public GameObject usurpBtn;
    public UIGrid grid;

    void OnEnable () {
        var allianceData = DBManager.inst.DB_Alliance.Get(PlayerData.inst.allianceId);
        var dukeData = DBManager.inst.DB_User.Get(allianceData.creatorId);

        usurpBtn.SetActive(NetServerTime.inst.ServerTimestamp - dukeData.lastLogin > 7 * 24 * 3600);

        grid.Reposition();
    }
}
