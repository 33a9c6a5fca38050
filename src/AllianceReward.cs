/*
 * Plain data holders for alliance reward handout: a record of rank, grants, member scores and
 * leavers, plus row types for members and reward items.
 */
using System.Collections.Generic;

//发放奖励
public class AllianceRewardStruct
{
    public int item_id;
    public int index;
    public long uid;
}

public class AllianceRewardData
{
    public string rank;
    public List<AllianceRewardStruct> reward_list;
    /// <summary>
    /// Keys and scores are strings here but long in AllianceMemberItemData, so they must be parsed
    /// when moved across.
    /// </summary>
    public Dictionary<string, string> member_scores; //<uid, 贡献值>
    public List<string> leave_users; //战后退出联盟的玩家队列
}

public class AllianceMemberItemData
{
    public long uid;
    public int title;
    public string name;
    public long score;
    public bool hasBeenDistributed;//已发放
    public bool hasLeftAlliance;    //已退出联盟
    public bool hasNotContributed; //未有贡献
}

public class AllianceRewardItemData
{
    public ItemStaticInfo itemInfo;
    public long uid;
    public int count;
    public int index;
    public int itemId;
};
