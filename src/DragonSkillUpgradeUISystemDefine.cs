/*
 * Unity components that hold UI references assigned in the inspector for a dragon skill upgrade
 * view. The first two only store fields, while the property-change item fills its labels from a
 * current and a next benefit value pair.
 */
using UnityEngine;

public class DragonSkillRequire : MonoBehaviour
{
    public UITexture iconTexture;
    public UILabel contentLabel;
    public GameObject confirmGameobjcet;
    public GameObject unconfirmGameobject;
    public UIButton getMoreButton;
}



public class DragonSkillReward : MonoBehaviour
{
    public UITexture iconTextrue;
    public UILabel contentLabel;
    public UILabel valueLabel;
}

public class DragonSkillPropertyChangeItem : MonoBehaviour
{
    [SerializeField]
    private UILabel _labelPropertyName;

    [SerializeField]
    private UILabel _labelCurrentValue;

    [SerializeField]
    private GameObject _rootCanLevelUp;

    [SerializeField]
    private UILabel _labelNextValue;

    public void SetData(Benefits.BenefitValuePair current,Benefits.BenefitValuePair next , bool canLevelUp)
    {
        if(current == null && next == null)
        {
            UnityEngine.Debug.LogError("invalid input parameter , both null");
            return;
        }

        _rootCanLevelUp.SetActive(canLevelUp);
        // Either pair may be null. The definition comes from whichever is present, current first,
        // and a missing side displays as 0. For example, with current null and next 5, the labels
        // show 0 and 5.
        PropertyDefinition pDef = current != null ? current.propertyDefinition : next.propertyDefinition;
        _labelPropertyName.text = pDef.Name;
        float currentV = current != null ? current.value : 0;
        float nextV = next != null ? next.value : 0;
        _labelCurrentValue.text = pDef.ConvertToDisplayString(currentV, false, true);
        _labelNextValue.text = pDef.ConvertToDisplayString(nextV, false, true);
    }

}
