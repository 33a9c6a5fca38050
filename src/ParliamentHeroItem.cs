/*
 * Fills a hero item's name and fragment count labels from its info.
 */
using UnityEngine;

public class ParliamentHeroItem : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelFragmentCount;

    public void SetFragmentData(ParliamentHeroInfo info, bool selected)
    {
        labelName.text = info.name;
        labelFragmentCount.text = info.fragmentCount.ToString();
    }
}
