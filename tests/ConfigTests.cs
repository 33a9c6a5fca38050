/*
 * Tests the alliance war rewards config. Band builds a table row with a rank range and numbered
 * reward columns. Start seeds three bands, and the test checks lookup by id, internal id and rank,
 * the listing order, the per-slot accessors, the reward dictionaries and a rebuild after Clear.
 * The second test feeds ConfigParse values of mixed types directly.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class ConfigTests
{
    static Hashtable Band(string id, int min, int max, int reward)
    {
        Hashtable row = new Hashtable { { "id", id }, { "rank_min", min }, { "rank_max", max } };
        // reward / 100 sets the slot count, so 100 gives one slot and 300 gives three. Slot i
        // holds alliance id reward + i with count i and individual id 2 * reward + i with count 10
        // + i. For "mid" that gives ids 301 to 303 and 601 to 603.
        for (int i = 1; i <= reward / 100; i++)
        {
            row["alliance_reward_id_" + i] = reward + i;
            row["alliance_reward_value_" + i] = i;
            row["individual_reward_id_" + i] = 2 * reward + i;
            row["individual_reward_value_" + i] = 10 + i;
        }
        return row;
    }

    [Fact]
    public void LoginBuildsRewardLookups()
    {
        Game.Start(() => GameServer.configs["alliance_war_rewards"] = new Hashtable { { "1", Band("top", 1, 1, 100) }, { "2", Band("high", 2, 5, 200) }, { "3", Band("mid", 6, 20, 300) } });
        Config_AllianceWarRewards rewards = ConfigManager.inst.DB_AllianceWarRewards;
        AllianceRewardsInfo band = rewards.Get("mid");
        // "mid" sits under key "3" and gets internal id 3. Rank 5 falls within 2 to 5, so it
        // resolves to "high".
        Assert.Equal((3, "high", "high"), (band.Internal_ID, rewards.Get(2).id, rewards.GetWithRank(5).id));
        // Rank 21 is past the last band's maximum of 20, so no band matches.
        Assert.Null(rewards.GetWithRank(21));
        Assert.Equal(new[] { "top", "high", "mid" }, rewards.GetDatas().Select(r => r.id));
        string[] index = { "1", "2", "3", "4" };
        // Slot "4" is absent, so both its id and its count read 0.
        Assert.Equal(new[] { 301, 302, 303, 0, 1, 2, 3, 0 }, index.Select(band.GetAllianceRewardId).Concat(index.Select(band.GetAllianceRewardCount)));
        Assert.Equal(new[] { 601, 602, 603, 0, 11, 12, 13, 0 }, index.Select(band.GetIndividualRewardId).Concat(index.Select(band.GetIndividualRewardCount)));
        Assert.Equal(new Dictionary<int, int> { { 301, 1 }, { 302, 2 }, { 303, 3 } }, band.GetAllianceRewards());
        // For the single-slot "top" band, the expected dictionary also holds a 0 to 0 entry.
        Assert.Equal(new Dictionary<int, int> { { 101, 1 }, { 0, 0 } }, rewards.Get("top").GetAllianceRewards());
        Assert.Equal(new Dictionary<int, int> { { 601, 11 }, { 602, 12 }, { 603, 13 } }, band.GetIndividualRewards());
        Assert.Equal(new Dictionary<int, int> { { 201, 11 }, { 0, 0 } }, rewards.Get("top").GetIndividualRewards());
        // Rebuilding after Clear from the same source must give exactly three entries again.
        rewards.Clear();
        rewards.BuildDB(GameServer.configs["alliance_war_rewards"]);
        Assert.Equal(3, rewards.GetDatas().Count);
    }

    [Fact]
    public void ParseConvertsNumbersAndKeepsDefaults()
    {
        Dictionary<string, AllianceRewardsInfo> byId;
        Dictionary<int, AllianceRewardsInfo> byInternalId;
        // The values arrive as long, string and double, and all are expected to come out as ints.
        Hashtable row = new Hashtable { { "id", 7L }, { "rank_min", "3" }, { "rank_max", 4.0 }, { "AllianceRewards", "1:2" } };
        Hashtable table = new Hashtable { { "a", row } };
        // The ten numeric keys are added, and the assertions then expect the non-numeric key "a"
        // to get internal id 11. Its honor, which the row does not set, stays 0.
        for (int i = 1; i <= 10; i++)
            table[i + ""] = new Hashtable { { "id", "r" + i } };
        new ConfigParse().Parse(table, "id", out byId, out byInternalId);
        AllianceRewardsInfo info = byInternalId[11];
        Assert.Equal((3, 4, 0, info, "r10"), (info.rank_min, info.rank_max, info.honor, byId["7"], byInternalId[10].id));
    }
}
