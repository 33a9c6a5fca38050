/*
 * FeedData stores the given count, then UpdateUI builds the fund texture on fundImage and shows
 * that count as text in fundCount.
 */
using UnityEngine;

public class AllianceFundRender : MonoBehaviour {
    public UITexture fundImage;
    public UILabel fundCount;
    private int count;

    public void FeedData(int count)
    {
        this.count = count;
        UpdateUI();
    }
    private void UpdateUI()
    {
        BuilderFactory.Instance.HandyBuild(fundImage, "Texture/Alliance/alliance_fund", null, true, false, string.Empty);
        fundCount.text = count.ToString();
    }
}
