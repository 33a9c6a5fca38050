/*
 * Base controller for a city building. It tracks whether construction is under way, raises
 * onBuildingSelected when SelectBuilding is called, and supplies the building's circle buttons.
 * Idle means not under construction.
 */
using System;
using System.Collections.Generic;

public class BuildingControllerNew
{
    public bool underConstruction;
    public event Action onBuildingSelected;

    /// <summary>
    /// Buttons are shared by key, so every AddActionButton call adds the same instances; the base
    /// class never adds research.
    /// </summary>
    protected Dictionary<string, CityCircleBtnPara> CCBPair = new Dictionary<string, CityCircleBtnPara>
    {
        { "info", new CityCircleBtnPara("info") },
        { "upgrade", new CityCircleBtnPara("upgrade") },
        { "research", new CityCircleBtnPara("research") },
    };

    public virtual void InitBuilding()
    {
    }

    public virtual void Dispose()
    {
    }

    // The player's tap on the building.
    public void SelectBuilding()
    {
        if (onBuildingSelected != null)
            onBuildingSelected();
    }

    /// <summary>
    /// Appends info, then upgrade, to the caller's list without clearing it.
    /// </summary>
    public virtual void AddActionButton(ref List<CityCircleBtnPara> ftl)
    {
        ftl.Add(CCBPair["info"]);
        ftl.Add(CCBPair["upgrade"]);
    }

    public bool IsBuilding()
    {
        return underConstruction;
    }

    public virtual bool IsIdleState()
    {
        return !IsBuilding();
    }
}
