/// <summary>
/// Holds a tile's kingdom boss data and nothing else.
/// </summary>
public class TileData
{
    public DB.KingdomBossData KingdomBossData;
}
