/*
 * Holds the score-rank reply. AllianceWarRankData.Decode takes the whole response table, reads the
 * war start time and the player's score, and turns each entry of the "rank" list into an
 * AllianceWarRankItemData. Each item's own Decode copies the per-alliance fields. Rank is not read
 * from the server; it comes from the entry's position in the list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AllianceWarRankItemData
{
    public long AllianceId = 0;
    public int Rank = 0;
    public int Kingdom = 0;
    public string AllianceName = string.Empty;
    public long Score = 0;
    public int AllianceSymbol = 0;
    public string LeaderName = string.Empty;
    public string Language = string.Empty;
    public int MemberCount = 0;
    public int MaxMemberCount = 0;
    public long Power = 0;
    public int Portrait = 0;



    /// <summary>
    /// Rank is not among the decoded keys; AllianceWarRankData.Decode assigns it afterwards.
    /// </summary>
    public void Decode(Hashtable data)
    {
        DB.DatabaseTools.UpdateData(data, "alliance_id", ref AllianceId);
        DB.DatabaseTools.UpdateData(data, "portrait", ref Portrait);
        DB.DatabaseTools.UpdateData(data, "world_id", ref Kingdom);
        DB.DatabaseTools.UpdateData(data, "name", ref AllianceName);
        DB.DatabaseTools.UpdateData(data, "score", ref Score);
        DB.DatabaseTools.UpdateData(data, "symbol_code", ref AllianceSymbol);
        DB.DatabaseTools.UpdateData(data, "alliance_creator", ref LeaderName);
        DB.DatabaseTools.UpdateData(data, "language", ref Language);
        DB.DatabaseTools.UpdateData(data, "member_count", ref MemberCount);
        DB.DatabaseTools.UpdateData(data, "member_max", ref MaxMemberCount);
        DB.DatabaseTools.UpdateData(data, "power", ref Power);
    }
}

public class AllianceWarRankData
{
    List<AllianceWarRankItemData> _allRankItem = new List<AllianceWarRankItemData>();

    int _startTime;
    long _score;
    public long Score
    {
        get
        {
            return _score;
        }
    }
    public int StartTime
    {
        get
        {
            return _startTime;
        }
    }

    public List<AllianceWarRankItemData> AllRankItemData
    {
        get
        {
            return _allRankItem;
        }
    }

    public void Decode(object data)
    {
        // Cleared first, so a reply that is not a Hashtable leaves the list empty while start time
        // and score keep their previous values.
        _allRankItem.Clear();

        var hashtable = data as Hashtable;
        if (hashtable != null)
        {
            DB.DatabaseTools.UpdateData(hashtable, "start_time", ref _startTime);
            DB.DatabaseTools.UpdateData(hashtable, "score", ref _score);

            var rankDatas = hashtable[ "rank" ] as ArrayList;
            if (rankDatas != null)
            {
                // Rank counts only the entries that are Hashtables: for a list [A, x, B] where x
                // is not a table, A gets 1 and B gets 2.
                int rank = 1;
                foreach (var item in rankDatas)
                {
                    var itemData = item as Hashtable;
                    if (itemData != null)
                    {
                        var allianceRankItemData = new AllianceWarRankItemData();
                        allianceRankItemData.Decode(itemData);
                        allianceRankItemData.Rank = rank;
                        rank++;
                        _allRankItem.Add(allianceRankItemData);
                    }
                }
            }
        }
    }


}
