/*
 * A record with no members; LegendExpDialog holds one.
 */
namespace DB
{
    public class LegendData
    {
    }
}
