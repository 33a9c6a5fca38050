/*
 * Shows food, wood and ore values in two groups, protected and unprotected, and SetDetails resets
 * all six labels to zero. SetDetails stores a callback, subscribes to the child tab monitor and
 * selects the first tab. Closing runs the callback, then destroys the dialog.
 */
using UnityEngine;
using System;

public class StorehouseInfoDlg : MonoBehaviour
{
    public ResourceGroup mResourcesProtected= new ResourceGroup();
    public ResourceGroup mResourcesUnprotected=new ResourceGroup();

    private Action _onFinished = null;

    [Serializable]
    public class ResourceGroup
    {
        public UILabel mFoodValue;
        public UILabel mWoodValue;
        public UILabel mOreValue;
    }

    public void SetDetails(Action onFinished)
    {
        _onFinished = onFinished;

        mResourcesProtected.mFoodValue.text = "0";
        mResourcesProtected.mWoodValue.text = "0";
        mResourcesProtected.mOreValue.text = "0";

        mResourcesUnprotected.mFoodValue.text = "0";
        mResourcesUnprotected.mWoodValue.text = "0";
        mResourcesUnprotected.mOreValue.text = "0";

        // GetComponentInChildren gives null when no PageTabsMonitor is found, and the next line
        // would then throw. Each call adds another subscription.
        PageTabsMonitor monitor = gameObject.transform.GetComponentInChildren<PageTabsMonitor>();
        monitor.onTabSelected += OnTabSelected;
        monitor.SetCurrentTab(0, true);
    }

    void OnTabSelected(int selectedTab)
    {
        switch (selectedTab)
        {
            case 0:
                break;
            case 1:
                break;
        }
    }
    public void OnCloseBtnPressed()
    {
        // The optional callback runs before Destroy, so it can still reach this dialog.
        if (_onFinished != null)
            _onFinished();
        GameObject.Destroy(gameObject);
    }
}
