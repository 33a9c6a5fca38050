// Stand-ins for NGUI's widgets: colour and width, label text with its printed size, sprite, texture, button.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color;
    public int width;
}

public class UILabel : UIWidget
{
    public string text = string.Empty;

    // A fixed glyph width of 10 and line height of 20.
    public Vector2 printedSize
    {
        get { return new Vector2(text.Length * 10f, 20f); }
    }
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}
