/*
 * Base banner whose UpdateUI does nothing unless a subclass overrides it.
 */
using UnityEngine;

public class SpriteBanner : MonoBehaviour
{
    public virtual void UpdateUI(TileData tile)
    {
    }
}
