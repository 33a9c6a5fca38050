/*
 * The player's own record: uid and alliance id from the login reply, with the user looked up in
 * DB_User.
 */
using System.Collections;
using DB;

public class PlayerData
{
    public static PlayerData inst = new PlayerData();

    public long allianceId;
    public UserData userData;

    // After DBManager has the users.
    public void Decode(Hashtable data)
    {
        // If the reply has no uid, uid stays 0 and userData is null unless a user is stored under
        // uid 0.
        long uid = 0;
        DatabaseTools.UpdateData(data, "uid", ref uid);
        DatabaseTools.UpdateData(data, "alliance_id", ref allianceId);
        userData = DBManager.inst.DB_User.Get(uid);
    }
}
