/*
 * Building controller offering only the base controller's action buttons, adding none of its own.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildingControllerMilitaryTent : BuildingControllerNew
{
		public BuildingControllerMilitaryTent()
		{

		}

		public override void AddActionButton(ref List<CityCircleBtnPara> ftl)
		{
			base.AddActionButton(ref ftl);
		}
}
