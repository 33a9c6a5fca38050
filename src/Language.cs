using System.Globalization;

public class Language
{
    public static Language Instance = new Language();

    // The language's own name: "en" -> "English".
    public string GetLanguageName(string code)
    {
        return CultureInfo.GetCultureInfo(code).NativeName;
    }
}
