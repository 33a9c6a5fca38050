public class ResearchManager
{
    /// <summary>
    /// One shared instance; tests set CurrentResearch on it directly.
    /// </summary>
    public static ResearchManager inst = new ResearchManager();

    // The running research, null when none.
    public object CurrentResearch;
}
