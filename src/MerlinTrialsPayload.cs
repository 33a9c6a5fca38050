/// <summary>
/// Category text comes from Utils.XLAT of "merlin_trials_category_" followed by the category.
/// </summary>
public class MerlinTrialsPayload
{
    public static MerlinTrialsPayload Instance = new MerlinTrialsPayload();

    public string GetCategoryContent(string category)
    {
        return Utils.XLAT("merlin_trials_category_" + category);
    }
}
