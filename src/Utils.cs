/*
 * String helpers for formatting times, translating terms through I2's ScriptLocalization, and
 * adding thousands separators.
 */
using System;
using System.Globalization;
using I2.Loc;

public static class Utils
{
    // h:mm:ss, or without the hours or the seconds; a time passed counts as 0.
    public static string FormatTime(int seconds, bool showHour, bool showSecond)
    {
        int s = Math.Max(0, seconds);
        // 3725 seconds with hours and seconds gives 1:02:05; without hours it gives 62:05.
        string text = showHour ? string.Format("{0}:{1:00}", s / 3600, s / 60 % 60) : (s / 60).ToString();
        return showSecond ? string.Format("{0}:{1:00}", text, s % 60) : text;
    }

    public static string XLAT(string term)
    {
        return ScriptLocalization.Get(term, true);
    }

    public static string FormatThousands(string number)
    {
        // The invariant culture groups with commas, so "1234567" gives 1,234,567. Text that is not
        // a number throws FormatException.
        return long.Parse(number).ToString("#,0", CultureInfo.InvariantCulture);
    }
}
