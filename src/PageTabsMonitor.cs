/*
 * Stores the selected tab and, when notify is true, reports it to onTabSelected even if the tab
 * did not change.
 */
using System;
using UnityEngine;

public class PageTabsMonitor : MonoBehaviour
{
    public Action<int> onTabSelected;
    public int currentTab;

    public void SetCurrentTab(int index, bool notify)
    {
        currentTab = index;
        if (notify && onTabSelected != null)
            onTabSelected(index);
    }
}
