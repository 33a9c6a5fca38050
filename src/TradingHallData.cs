/// <summary>
/// Holds only an empty nested BuyGoodData type, with no data of its own.
/// </summary>
public class TradingHallData
{
    public class BuyGoodData
    {
    }
}
