// Stand-in for the game server: in process, no network. The host seeds its state; RequestManager is its only
// caller. Each action is answered from that state; an action it does not know fails.
using System;
using System.Collections;
using System.Collections.Generic;

public static class GameServer
{
    public static int time;
    public static long playerUid;
    public static int warStartTime;
    public static Hashtable users;       // by uid
    public static Hashtable alliances;   // by alliance id
    public static ArrayList claimedRewards;
    public static Hashtable configs;     // by table name
    public static ArrayList allianceChat;

    public static void Reset()
    {
        time = 0;
        playerUid = 0;
        warStartTime = 0;
        users = new Hashtable();
        alliances = new Hashtable();
        claimedRewards = new ArrayList();
        configs = new Hashtable();
        allianceChat = new ArrayList();
    }

    static Hashtable User(object uid)
    {
        return users[Convert.ToInt64(uid)] as Hashtable;
    }

    static List<Hashtable> Members(object allianceId)
    {
        List<Hashtable> members = new List<Hashtable>();
        foreach (Hashtable user in users.Values)
            if (Convert.ToInt64(user["alliance_id"]) == Convert.ToInt64(allianceId))
                members.Add(user);
        return members;
    }

    static Hashtable Position(Hashtable user)
    {
        return new Hashtable { { "k", user["current_world_id"] }, { "x", user["x"] }, { "y", user["y"] } };
    }

    public static bool Handle(string action, Hashtable args, out object data)
    {
        Hashtable player = User(playerUid);
        Hashtable alliance = alliances[player["alliance_id"]] as Hashtable;
        Hashtable target = args.ContainsKey("uid") ? User(args["uid"]) : null;
        Hashtable result = new Hashtable();
        data = result;
        switch (action)
        {
            case "Player:login":
                result["uid"] = playerUid;
                result["alliance_id"] = player["alliance_id"];
                result["server_time"] = time;
                result["users"] = new ArrayList(users.Values);
                result["alliances"] = new ArrayList(alliances.Values);
                result["config"] = configs;
                return true;
            case "AC:getScoreRank":
                if (warStartTime == 0)
                    break;
                List<Hashtable> rank = new List<Hashtable>();
                foreach (Hashtable entry in alliances.Values)
                {
                    Hashtable row = new Hashtable(entry);
                    row["alliance_creator"] = User(entry["creator_id"])["name"];
                    row["member_count"] = Members(entry["alliance_id"]).Count;
                    rank.Add(row);
                }
                rank.Sort((a, b) => Convert.ToInt64(b["score"]).CompareTo(Convert.ToInt64(a["score"])));
                result["start_time"] = warStartTime;
                result["score"] = player["score"];
                result["rank"] = new ArrayList(rank);
                return true;
            case "AC:getUserScoreRewardInfo":
                result["score"] = player["score"];
                result["claimed"] = new ArrayList(claimedRewards);
                return true;
            case "AC:getAllianceTrack":
                ArrayList marks = new ArrayList();
                foreach (Hashtable member in Members(args["alliance_id"]))
                    marks.Add(Position(member));
                data = marks;
                return true;
            case "AC:getInvadePosition":
                Hashtable enemy = alliances[args["alliance_id"]] as Hashtable;
                if (enemy == null)
                    break;
                data = Position(User(enemy["creator_id"]));
                return true;
            case "Alliance:kick":
            case "Alliance:transferLeadership":
                if (target == null || alliance == null || !Equals(target["alliance_id"], alliance["alliance_id"]))
                    break;
                if (action == "Alliance:kick")
                    target["alliance_id"] = 0L;
                else
                    alliance["creator_id"] = target["uid"];
                data = alliance;
                return true;
            case "Chat:sendAllianceMessage":
                allianceChat.Add(args);
                return true;
        }
        data = "refused: " + action;
        return false;
    }
}
