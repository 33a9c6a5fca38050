/*
 * Parses the alliance war score reward rows through ConfigParse, keyed by the id column. Each
 * build replaces RewardInfoList with the values of the internal-ID map.
 */
using System.Collections.Generic;

public class AllianceWarScoreRewardInfo
{
    [Config(Name="id")]
    public int ID;

    [Config(Name="score_req")]
    public long ScoreReq;
}

public class Config_AllianceWarScoreReward
{
    /// <summary>
    /// This list stays empty until BuildDB runs.
    /// </summary>
    public List<AllianceWarScoreRewardInfo> RewardInfoList = new List<AllianceWarScoreRewardInfo>();

    public void BuildDB(object result)
    {
        Dictionary<int, AllianceWarScoreRewardInfo> dataByID;
        Dictionary<int, AllianceWarScoreRewardInfo> dataByInternalID;
        ConfigParse parse = new ConfigParse();
        parse.Parse<AllianceWarScoreRewardInfo, int>(result as System.Collections.Hashtable, "id", out dataByID, out dataByInternalID);
        // This makes a fresh list, so references to the old list keep the old rows.
        RewardInfoList = new List<AllianceWarScoreRewardInfo>(dataByInternalID.Values);
    }
}
