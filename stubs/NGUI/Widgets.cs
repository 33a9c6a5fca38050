// Stand-ins for NGUI's widgets: colour and width, label text with its printed size, sprite, texture, button.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color;
    public int width;
}

public class UILabel : UIWidget
{
    public const float GlyphWidth = 10f;
    public const float LineHeight = 20f;
    public string text = string.Empty;

    public Vector2 printedSize
    {
        get { return new Vector2(text.Length * GlyphWidth, LineHeight); }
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
