/*
 * Adds the research action button when IsBuilding() returns false, and reports idle only while no
 * research is current.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildingControllerResearch : BuildingControllerNew
{
		public BuildingControllerResearch()
		{

		}

		public override void AddActionButton(ref List<CityCircleBtnPara> ftl)
		{
			base.AddActionButton(ref ftl);
			if (!IsBuilding())
			{
				ftl.Add(CCBPair["research"]);
			}
		}


		public override bool IsIdleState()
		{
			// Both must hold: base idleness and a null CurrentResearch.
			return base.IsIdleState() && null == ResearchManager.inst.CurrentResearch;
		}
}
