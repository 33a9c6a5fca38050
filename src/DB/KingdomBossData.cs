/*
 * Holds a kingdom boss's config id and its current and starting troop counts.
 */
namespace DB
{
    public class KingdomBossData
    {
        public int configId;
        public long CurrentTroopCount;
        public long StartTroopCount;
    }
}
