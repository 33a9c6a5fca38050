/*
 * Selecting this building opens the parade ground dialog and plays its click sound.
 */
using UnityEngine;

public class BuildingControllerParadeGround : BuildingControllerNew
{
    public BuildingControllerParadeGround()
		{

		}

		public override void InitBuilding()
		{
			base.InitBuilding();
			// Paired with the removal in Dispose, so a disposed controller stops opening the
			// dialog.
			onBuildingSelected += OnBuildingSelected;
		}

		public override void Dispose()
		{
			base.Dispose();
			onBuildingSelected -= OnBuildingSelected;
		}

		void OnBuildingSelected()
		{
			UI.UIManager.inst.OpenDlg("ParadeGroundDlg", null , true, true, true);
			AudioManager.Instance.PlaySound("sfx_city_click_parade_ground", false);
		}
}
