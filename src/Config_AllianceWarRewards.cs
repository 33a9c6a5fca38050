/*
 * Config table of alliance war rank rewards. ConfigParse builds each AllianceRewardsInfo row from
 * the table keyed on "id". A row covers the inclusive range rank_min to rank_max and carries three
 * alliance and three individual reward id/value pairs, read either by an index string or as
 * dictionaries. Config_AllianceWarRewards keeps two lookups, by id and by internal ID, which
 * BuildDB fills, and answers rank queries by scanning or sorting the rows. BuildDB must run before
 * any lookup, and Clear drops both maps.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AllianceRewardsInfo
{
    // Internal ID(incremental int)
    public int Internal_ID = 0;
    //================ Column Value From Config File ================
    [Config(Name="id")]
    public string id;

    [Config(Name="rank_min")]
    public int rank_min = 0;

    [Config(Name="rank_max")]
    public int rank_max = 0;

    [Config(Name="fund")]
    public int fund = 0;

    [Config(Name="honor")]
    public int honor = 0;

    [Config(Name="alliance_reward_id_1")]
    public int alliance_reward_id_1 = 0;

    [Config(Name="alliance_reward_value_1")]
    public int alliance_reward_value_1 = 0;

    [Config(Name="alliance_reward_id_2")]
    public int alliance_reward_id_2 = 0;

    [Config(Name="alliance_reward_value_2")]
    public int alliance_reward_value_2 = 0;

    [Config(Name="alliance_reward_id_3")]
    public int alliance_reward_id_3 = 0;

    [Config(Name="alliance_reward_value_3")]
    public int alliance_reward_value_3 = 0;

    [Config(Name="individual_reward_id_1")]
    public int individual_reward_id_1 = 0;

    [Config(Name="individual_reward_value_1")]
    public int individual_reward_value_1 = 0;

    [Config(Name="individual_reward_id_2")]
    public int individual_reward_id_2 = 0;

    [Config(Name="individual_reward_value_2")]
    public int individual_reward_value_2 = 0;

    [Config(Name="individual_reward_id_3")]
    public int individual_reward_id_3 = 0;

    [Config(Name="individual_reward_value_3")]
    public int individual_reward_value_3 = 0;

    [Config(Name="AllianceRewards", CustomParse=true, CustomType=typeof(Reward))]
    public Reward allianceRewards = null;

    [Config(Name="IndividualRewards", CustomParse=true, CustomType=typeof(Reward))]
    public Reward individualRewards = null;

    private static Dictionary<string, int> d_RewardIDParse;

    private static Dictionary<string, int> d_RewardValueParse;

    private static Dictionary<string, int> d_AllianceRewardsParse;

    private static Dictionary<string, int> d_IndividualRewardsParse;

    /// <summary>
    /// The index is a string from "1" to "3"; any other string, null included, returns 0.
    /// </summary>
    public int GetAllianceRewardId(string index)
    {
        int value = 0;
        switch (index)
        {
            case "1":
                value = alliance_reward_id_1;
                break;

            case "2":
                value = alliance_reward_id_2;
                break;

            case "3":
                value = alliance_reward_id_3;
                break;
        }
        return value;

    }

    /// <summary>
    /// Same index mapping as GetAllianceRewardId, returning the paired amount.
    /// </summary>
    public int GetAllianceRewardCount(string index)
    {
        int value = 0;
        switch (index)
        {
            case "1":
                value = alliance_reward_value_1;
                break;

            case "2":
                value = alliance_reward_value_2;
                break;

            case "3":
                value = alliance_reward_value_3;
                break;
        }
        return value;

    }

    /// <summary>
    /// Individual counterpart of GetAllianceRewardId; unknown indexes give 0.
    /// </summary>
    public int GetIndividualRewardId(string index)
    {
        int value = 0;
        switch (index)
        {
            case "1":
                value = individual_reward_id_1;
                break;

            case "2":
                value = individual_reward_id_2;
                break;

            case "3":
                value = individual_reward_id_3;
                break;
        }
        return value;

    }

    /// <summary>
    /// Individual counterpart of GetAllianceRewardCount; unknown indexes give 0.
    /// </summary>
    public int GetIndividualRewardCount(string index)
    {
        int value = 0;
        switch (index)
        {
            case "1":
                value = individual_reward_value_1;
                break;

            case "2":
                value = individual_reward_value_2;
                break;

            case "3":
                value = individual_reward_value_3;
                break;
        }
        return value;

    }

    /// <summary>
    /// Index initializers overwrite equal keys: if id_1 and id_3 are both 0, the result holds a
    /// single key 0 mapped to value_3.
    /// </summary>
    public Dictionary<int, int> GetAllianceRewards()
    {
        return new Dictionary<int, int>() { [alliance_reward_id_1] = alliance_reward_value_1, [alliance_reward_id_2] = alliance_reward_value_2, [alliance_reward_id_3] = alliance_reward_value_3 };
    }

    /// <summary>
    /// Same overwrite rule as GetAllianceRewards for repeated individual reward ids.
    /// </summary>
    public Dictionary<int, int> GetIndividualRewards()
    {
        return new Dictionary<int, int>() { [individual_reward_id_1] = individual_reward_value_1, [individual_reward_id_2] = individual_reward_value_2, [individual_reward_id_3] = individual_reward_value_3 };
    }
}

public class Config_AllianceWarRewards
{
    Dictionary<string, AllianceRewardsInfo> m_DataByID;
    Dictionary<int, AllianceRewardsInfo> m_DataByInternalID;

    public void BuildDB(object result)
    {
        ConfigParse parse = new ConfigParse();
        // Both maps are filled through the out parameters; every lookup below depends on this
        // call.
        parse.Parse<AllianceRewardsInfo, string>(result as System.Collections.Hashtable, "id", out m_DataByID, out m_DataByInternalID);
    }

    public AllianceRewardsInfo Get(string id)
    {
        AllianceRewardsInfo data;
        // An unknown id returns null, a null id makes TryGetValue throw, and a map that was never
        // built or was cleared throws NullReferenceException.
        m_DataByID.TryGetValue(id, out data);
        return data;
    }

    public AllianceRewardsInfo Get(int internalId)
    {
        AllianceRewardsInfo data;
        m_DataByInternalID.TryGetValue(internalId, out data);
        return data;
    }

    /// <summary>
    /// Returns the first row whose inclusive range contains the rank, in dictionary enumeration
    /// order, or null if no range matches. Example: a row with rank_min 4 and rank_max 10 matches
    /// both 4 and 10.
    /// </summary>
    public AllianceRewardsInfo GetWithRank(int rank)
    {
        AllianceRewardsInfo data = null;
        var enumerator = m_DataByID.GetEnumerator();
        while(enumerator.MoveNext())
        {
            var minRank = enumerator.Current.Value.rank_min;
            var maxRank = enumerator.Current.Value.rank_max;
            if (rank >= minRank && rank <= maxRank)
            {
                data = enumerator.Current.Value;
                break;
            }
        }
        return data;        
    }

    public List<AllianceRewardsInfo> GetDatas()
    {
        var list = new List<AllianceRewardsInfo>();
        var enumerator =  m_DataByID.GetEnumerator();
        while(enumerator.MoveNext())
        {
            list.Add(enumerator.Current.Value);
        }

        // The rows come back ordered by ascending rank_min.
        list.Sort(Compare);
        return list;
    }

    private int Compare(AllianceRewardsInfo dataL, AllianceRewardsInfo dataR)
    {
        // Sign reduces the difference to -1, 0 or 1, e.g. 1 against 11 gives -1. List.Sort is not
        // stable, so rows with equal rank_min can come out in any order.
        return System.Math.Sign(dataL.rank_min - dataR.rank_min);
    }

    /// <summary>
    /// After Clear, Get, GetWithRank and GetDatas throw until BuildDB runs again.
    /// </summary>
    public void Clear()
    {
        if (m_DataByID != null)
        {
            m_DataByID.Clear();
            m_DataByID = null;
        }

        if (m_DataByInternalID != null)
        {
            m_DataByInternalID.Clear();
            m_DataByInternalID = null;
        }
    }
}
