/*
 * Show stores the legend and activates the object; Hide only deactivates it, so the data stays.
 */
using UnityEngine;

public class LegendExpDialog : MonoBehaviour
{
    public DB.LegendData legendData;

    public void Show(DB.LegendData data)
    {
        legendData = data;
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
