/// <summary>
/// Formats a property value; a percentage is multiplied by 100 with at most two decimals, so 0.125
/// shown with sign and percent sign gives "+12.5%".
/// </summary>
public class PropertyDefinition
{
    public string Name;
    public bool IsPercentage;

    public string ConvertToDisplayString(float value, bool showSign, bool showPercentSign)
    {
        string text = IsPercentage ? (value * 100).ToString("0.##") + (showPercentSign ? "%" : string.Empty) : value.ToString("0.##");
        return (showSign && value > 0 ? "+" : string.Empty) + text;
    }
}
