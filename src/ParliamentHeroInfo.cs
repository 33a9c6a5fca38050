/// <summary>
/// A plain data holder pairing a name with a fragment count.
/// </summary>
public class ParliamentHeroInfo
{
    public string name;
    public int fragmentCount;
}
