/*
 * After Game.Start, the login answer must have filled player data, the user and alliance tables,
 * the server time and the score reward list.
 */
using DB;
using Xunit;

public class StartTests
{
    [Fact]
    public void LoginHandsTheAnswerToTheGame()
    {
        Game.Start();
        Assert.Equal((10L, 1L, GameServer.time), (PlayerData.inst.allianceId, PlayerData.inst.userData.uid, NetServerTime.inst.ServerTimestamp));
        Assert.Equal((2, 2L), (DBManager.inst.DB_User.Get(2).current_world_id, DBManager.inst.DB_Alliance.Get(20).creatorId));
        Assert.Equal(new long[] { 100, 400, 1000 }, ConfigManager.inst.DB_AllianceWarScoreReward.RewardInfoList.ConvertAll(r => r.ScoreReq));
    }
}
