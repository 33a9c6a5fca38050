/*
 * Sends alliance member actions for a uid to the server through RequestManager. On success the
 * reply is decoded into the record of the player's own alliance, looked up by
 * PlayerData.allianceId. Only after that does the caller's callback run, and it runs whether or
 * not the request succeeded.
 */
using System;
using System.Collections;

public class AllianceManager
{
    public static AllianceManager Instance = new AllianceManager();

    public void Kick(long uid, Action<bool, object> callback)
    {
        SendMemberRequest("Alliance:kick", uid, callback);
    }

    public void TransferLeadership(long uid, Action<bool, object> callback)
    {
        SendMemberRequest("Alliance:transferLeadership", uid, callback);
    }

    void SendMemberRequest(string action, long uid, Action<bool, object> callback)
    {
        Hashtable args = new Hashtable();
        args["uid"] = uid;
        RequestManager.inst.SendRequest(action, args, (ret, data) =>
        {
            if (ret)
            {
                // The alliance is found under the player's alliance id, so it must already be in
                // DB_Alliance.
                DB.DBManager.inst.DB_Alliance.Get(PlayerData.inst.allianceId).Decode(data);
            }
            if (callback != null)
            {
                callback(ret, data);
            }
        }, true);
    }
}
