// Stand-ins for NGUI's layout parts: grid and table, scroll view, progress bar, viewport.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public bool repositionNow;

    // Puts the active children one under the other, 100 apart.
    public void Reposition()
    {
        repositionNow = false;
        int row = 0;
        foreach (Transform child in transform.children)
            if (child.gameObject.activeSelf)
                child.localPosition = new Vector3(0f, -100f * row++, 0f);
    }
}

public class UITable : UIGrid
{
}

public class UIScrollView : MonoBehaviour
{
    public void ResetPosition()
    {
        transform.localPosition = new Vector3();
    }
}

public class UIProgressBar : MonoBehaviour
{
    public float value;
}

public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
}
