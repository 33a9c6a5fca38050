// Stand-ins for NGUI's helpers: NGUITools.AddChild/SetActive and NGUIText.ParseColor32.
using System.Globalization;
using UnityEngine;

/// <summary>
/// Only reparents the copy; NGUI also resets its local transform and layer.
/// </summary>
public static class NGUITools
{
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        go.transform.SetParent(parent.transform);
        return go;
    }

    public static void SetActive(GameObject go, bool state)
    {
        go.SetActive(state);
    }
}

public static class NGUIText
{
    public static Color32 ParseColor32(string text, int offset)
    {
        uint rgba = uint.Parse(text.Substring(offset, 8), NumberStyles.HexNumber);
        return new Color32((byte)(rgba >> 24), (byte)(rgba >> 16), (byte)(rgba >> 8), (byte)rgba);
    }
}
