/*
 * Holds three config tables and fills each one from its own key in the login reply's config
 * hashtable.
 */
using System.Collections;

public class ConfigManager
{
    public static ConfigManager inst = new ConfigManager();

    public Config_AllianceWarRewards DB_AllianceWarRewards = new Config_AllianceWarRewards();
    public Config_AllianceWarScoreReward DB_AllianceWarScoreReward = new Config_AllianceWarScoreReward();
    public Config_KingdomBoss DB_KingdomBoss = new Config_KingdomBoss();

    /// <summary>
    /// A missing key gives null from Hashtable, and that null goes on to BuildDB; the example seed
    /// supplies only alliance_war_score_reward.
    /// </summary>
    public void BuildDB(Hashtable tables)
    {
        DB_AllianceWarRewards.BuildDB(tables["alliance_war_rewards"]);
        DB_AllianceWarScoreReward.BuildDB(tables["alliance_war_score_reward"]);
        DB_KingdomBoss.BuildDB(tables["kingdom_boss"]);
    }
}
