// Does the engine's part: seeds the game server stand-in, starts the game, opens the alliance war brief.
using System;
using System.Collections;
using UI;
using UnityEngine;

public static class Program
{
    // The player (uid 1) at home in kingdom 1, in alliance 10; alliances from kingdoms 1, 2 and 3;
    // an alliance war that started a minute ago and ends in an hour.
    public static void Seed()
    {
        // GameServer.time must be set before warStartTime and every AddUser call, because each
        // reads it; at 1800000000 the war started at 1799999940.
        GameServer.Reset();
        GameServer.time = 1800000000;
        GameServer.playerUid = 1;
        GameServer.warStartTime = GameServer.time - 60;
        AddUser(1, "Arthur", 1, 10, 500, GameServer.time - 600);
        // Brunhild's last login is 8 × 24 × 3600 = 691200 seconds before the seeded time.
        AddUser(2, "Brunhild", 2, 20, 800, GameServer.time - 8 * 24 * 3600);
        AddUser(3, "Cid", 3, 30, 300, GameServer.time - 3600);
        AddUser(4, "Dagny", 1, 10, 200, GameServer.time - 60);
        AddAlliance(10, "Lions", 1, 1200, 1, "en");
        AddAlliance(20, "Wolves", 2, 3000, 2, "de");
        AddAlliance(30, "Ravens", 3, 900, 3, "fr");
        // Tiers are keyed by strings. Arthur's score of 500 reaches the 100 and 400 thresholds but
        // not 1000.
        GameServer.configs["alliance_war_score_reward"] = new Hashtable
        {
            { "1", new Hashtable { { "id", 1L }, { "score_req", 100L } } },
            { "2", new Hashtable { { "id", 2L }, { "score_req", 400L } } },
            { "3", new Hashtable { { "id", 3L }, { "score_req", 1000L } } },
        };
    }

    /// <summary>
    /// Home and current kingdom are the same, so no seeded user is abroad. Positions are 100 and
    /// 200 plus the uid, e.g. uid 3 sits at 103, 203, and ac_end_time is one hour after the seeded
    /// time.
    /// </summary>
    static void AddUser(long uid, string name, int kingdom, long allianceId, long score, int lastLogin)
    {
        GameServer.users[uid] = new Hashtable
        {
            { "uid", uid }, { "name", name }, { "world_id", kingdom }, { "current_world_id", kingdom },
            { "alliance_id", allianceId }, { "ac_alliance_id", allianceId }, { "ac_end_time", GameServer.time + 3600 },
            { "last_login", lastLogin }, { "score", score }, { "x", 100 + uid }, { "y", 200 + uid },
        };
    }

    /// <summary>
    /// symbol_code repeats the id, and power is the score times 1000, so Wolves' 3000 gives
    /// 3000000.
    /// </summary>
    static void AddAlliance(long id, string name, int kingdom, long score, long creator, string language)
    {
        GameServer.alliances[id] = new Hashtable
        {
            { "alliance_id", id }, { "name", name }, { "world_id", kingdom }, { "score", score }, { "creator_id", creator },
            { "symbol_code", (int)id }, { "language", language }, { "member_max", 50 }, { "power", score * 1000 }, { "portrait", 1 },
        };
    }

    /// <summary>
    /// Prints the brief's three header labels, then one line for each active rank row found under
    /// it.
    /// </summary>
    static void Print(AllianceWarBriefDlg brief)
    {
        Console.WriteLine(Label(brief, "_labelKingdom"));
        Console.WriteLine(Label(brief, "_labelMyScore"));
        Console.WriteLine(Label(brief, "_labelStatus"));
        foreach (AllianceWarRankItem row in brief.GetComponentsInChildren<AllianceWarRankItem>())
            Console.WriteLine("#{0} {1} {2} {3}", Label(row, "_labelRank"), Label(row, "_labelKingdom"), Label(row, "_labelAllianceName"), Label(row, "_labelScore"));
    }

    /// <summary>
    /// Finds the child named after the field and reads its UILabel; a child with no UILabel throws
    /// NullReferenceException.
    /// </summary>
    public static string Label(Component owner, string field)
    {
        return owner.transform.Find(field).GetComponent<UILabel>().text;
    }

    public static void Main()
    {
        Seed();
        // Adding GameEngine to an active object runs Awake immediately; its Start, which sends the
        // login, waits for the first Tick.
        new GameObject("GameEngine").AddComponent<GameEngine>();
        // A zero-second tick runs Start without moving the clock, so the login decodes the seeded
        // data at engine time 0.
        EngineLoop.Tick(0f);
        UIManager.inst.OpenDlg("AllianceWar/AllianceWarBriefDlg", null, true, true, true);
        AllianceWarBriefDlg brief = (AllianceWarBriefDlg)UIManager.inst.dialog;
        Print(brief);
        // Each one-second tick adds one to Time.time and so to NetServerTime.ServerTimestamp, and
        // fires Oscillator's secondEvent once if the Oscillator exists.
        EngineLoop.Tick(1f);
        EngineLoop.Tick(1f);
        Console.WriteLine("-- two seconds later --");
        Print(brief);
    }
}
