/// <summary>
/// A city circle button that carries only its name, e.g. "info".
/// </summary>
public class CityCircleBtnPara
{
    public string name;

    public CityCircleBtnPara(string name)
    {
        this.name = name;
    }
}
