/*
 * Client-side state for the alliance war: the player's score, the ids of rewards already claimed,
 * the track marks of one alliance's members and the centre the map should show.
 * LoadUserScoreRewardInfo and ShowAllianceTrack each send an "AC:" request through
 * RequestManager.inst and rewrite their fields in the reply handler, so those fields hold the last
 * answer received. GetInvadePosition hands its decoded position to the caller instead of storing
 * it. GotoTarget and GotoBack only set local values without any request.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class AllianceWarPayload
{
    public static AllianceWarPayload Instance = new AllianceWarPayload();

    public long UserScore;
    public List<int> ClaimedRewardList = new List<int>();
    public List<Coordinate> AllianceTrackMarks = new List<Coordinate>();
    public Coordinate MapViewCenter;

    public void LoadUserScoreRewardInfo(Action callback)
    {
        RequestManager.inst.SendRequest("AC:getUserScoreRewardInfo", new Hashtable(), (ret, orgData) =>
        {
            Hashtable data = orgData as Hashtable;
            // When ret is false or the reply is not a table, the handler returns before touching
            // UserScore or the list, and the callback is not called.
            if (!ret || data == null)
            {
                return;
            }
            // A reply without "score" leaves UserScore as it was, since UpdateData changes nothing
            // for a missing key.
            DB.DatabaseTools.UpdateData(data, "score", ref UserScore);
            // The list is rebuilt from the reply rather than appended to, so it always mirrors the
            // last answer.
            ClaimedRewardList.Clear();
            foreach (object id in (ArrayList)data["claimed"])
            {
                ClaimedRewardList.Add(Convert.ToInt32(id));
            }
            callback();
        }, true);
    }

    public void GotoBack()
    {
        // Moving back means pointing the current world at the home world; the tests then expect
        // IsForeigner to be false.
        PlayerData.inst.userData.current_world_id = PlayerData.inst.userData.world_id;
    }

    // Where that alliance's members are: kept as marks for the map.
    public void ShowAllianceTrack(long allianceId)
    {
        Hashtable args = new Hashtable();
        args["alliance_id"] = allianceId;
        RequestManager.inst.SendRequest("AC:getAllianceTrack", args, (ret, data) =>
        {
            // Cleared before ret is checked, so a failed request leaves no marks rather than stale
            // ones.
            AllianceTrackMarks.Clear();
            if (ret)
            {
                foreach (Hashtable mark in (ArrayList)data)
                {
                    AllianceTrackMarks.Add(ToCoordinate(mark));
                }
            }
        }, true);
    }

    public void GetInvadePosition(long uid, long allianceId, Action<bool, Coordinate> callback)
    {
        Hashtable args = new Hashtable();
        args["uid"] = uid;
        args["alliance_id"] = allianceId;
        RequestManager.inst.SendRequest("AC:getInvadePosition", args, (ret, data) =>
        {
            // On failure the caller gets null instead of a coordinate.
            callback(ret, ret ? ToCoordinate((Hashtable)data) : null);
        }, true);
    }

    public void GotoTarget(Coordinate location)
    {
        MapViewCenter = location;
    }

    /// <summary>
    /// Reads the k, x and y a server position carries; the tests trace k 2, x 102, y 202 into K, X
    /// and Y.
    /// </summary>
    static Coordinate ToCoordinate(Hashtable data)
    {
        Coordinate coordinate = new Coordinate();
        coordinate.Decode(data);
        return coordinate;
    }
}
