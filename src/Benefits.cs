/// <summary>
/// Holds a property definition together with its float value.
/// </summary>
public class Benefits
{
    public class BenefitValuePair
    {
        public PropertyDefinition propertyDefinition;
        public float value;
    }
}
