/*
 * Names the sprite from the code, so 20 shows alliance_symbol_20.
 */
using UnityEngine;

public class AllianceSymbol : MonoBehaviour
{
    public UISprite symbol;

    public void SetSymbols(int symbolCode)
    {
        symbol.spriteName = "alliance_symbol_" + symbolCode;
    }
}
