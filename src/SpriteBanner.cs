using UnityEngine;

public class SpriteBanner : MonoBehaviour
{
    public TileData tileData;

    public virtual void UpdateUI(TileData tile)
    {
        tileData = tile;
    }
}
