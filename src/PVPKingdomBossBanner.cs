/*
 * Fills a map-tile banner for a kingdom boss: after the base update, it shows the boss's
 * configured name and level, and its remaining troops as a percentage and a progress bar.
 */
using UnityEngine;

public class PVPKingdomBossBanner : SpriteBanner {

	[SerializeField] protected TextMesh m_bossName;
	[SerializeField] protected TextMesh m_bossLevel;
	[SerializeField] protected UISpriteMesh m_circle;
	[SerializeField] protected TextMesh m_progressDesc;
	[SerializeField] protected UISpriteMeshProgressBar m_troopProgressBar;

	public override void UpdateUI (TileData tile){
		base.UpdateUI (tile);
		DB.KingdomBossData bossData = tile.KingdomBossData;
		if (bossData != null) {
			KingdomBossStaticInfo bossStaticInfo = ConfigManager.inst.DB_KingdomBoss.GetItem (bossData.configId);
			// When the config lookup returns nothing, the name and level keep their previous text.
			if (bossStaticInfo != null) {
				m_bossName.text = bossStaticInfo.LocalName;
				m_bossLevel.text = bossStaticInfo.BossLevel.ToString ();
			}
			// Current over starting troops, e.g. 150 of 200 gives 0.75, which this format shows as
			// "75.00%".
			m_progressDesc.text = string.Format ("{0:0.00%}", (float)bossData.CurrentTroopCount / (float)bossData.StartTroopCount);
			m_troopProgressBar.SetProgress ((float)bossData.CurrentTroopCount / (float)bossData.StartTroopCount);
		}
	}
}
