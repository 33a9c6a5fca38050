/*
 * Shows one legend record on two pages behind a tab control and keeps only the selected tab's page
 * visible. OnShow stores the parameter and subscribes to tab selection before selecting tab 0.
 */
using UnityEngine;
using UI;
public class LegendAddExpAndDevourDialog : Dialog
{
    public PageTabsMonitor m_Tabs;
    public LegendExpDialog m_ExpPage;
    public LegendDevourDialog m_DevourPage;

    private Parameter m_Parameter;

    public class Parameter : DialogParameter
    {
        public DB.LegendData legendData;
    }
    public override void OnShow(UIControler.UIParameter orgParam)
    {
        base.OnShow(orgParam);
        m_Parameter = orgParam as Parameter;
        m_Tabs.onTabSelected += OnTabSelected;
        m_Tabs.SetCurrentTab(0, true);
    }
    public override void OnHide(UIControler.UIParameter orgParam)
    {
        base.OnHide(orgParam);
        // Unsubscribing here stops each later OnShow from adding a second handler.
        m_Tabs.onTabSelected -= OnTabSelected;
        m_ExpPage.Hide();
    }
    void OnTabSelected(int index)
    {
        // Any index other than 0 or 1 leaves both pages unchanged.
        if(index==0)
        {
            m_ExpPage.Show(m_Parameter.legendData);
            m_DevourPage.Hide();
        }
        else if(index==1)
        {
            m_DevourPage.Show(m_Parameter.legendData);
            m_ExpPage.Hide();
        }
    }
}
