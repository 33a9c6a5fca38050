/*
 * Drives one category tab: SetData stores the category, fills both labels with its text and
 * selects only the "all" tab. Clicking an unselected tab deselects every sibling tab, selects
 * itself, then raises OnCategoryClicked with its category.
 */
using System;
using UnityEngine;

public class MerlinTrialsExchangeCatalog : MonoBehaviour
{
  [SerializeField]
  private UILabel _labelSelected;
  [SerializeField]
  private UILabel _labelUnselected;

  public Action<string> OnCategoryClicked;
  private string _category;
  private bool _selected;

  public void SetData(string category)
  {
    _category = category;
    ResetCategory(_category == "all");
    UpdateUI();
  }

  public void ResetCategory(bool showSelected = false)
  {
    _selected = showSelected;
    NGUITools.SetActive(_labelSelected.transform.parent.gameObject, showSelected);
  }

  public void OnCategoryClick()
  {
    // Clicking the already selected tab does nothing and raises no event.
    if (_selected) return;
    // The siblings found include this tab, so the reset must run before it selects itself.
    ResetAllCategory();
    ResetCategory(true);
    if (OnCategoryClicked != null)
    {
      OnCategoryClicked(_category);
    }
  }

  private void ResetAllCategory()
  {
    var items = transform.parent.GetComponentsInChildren<MerlinTrialsExchangeCatalog>();
    if (items != null)
    {
      foreach (var item in items)
      {
        item.ResetCategory();
      }
    }
  }

  private void UpdateUI()
  {
    _labelSelected.text = _labelUnselected.text = MerlinTrialsPayload.Instance.GetCategoryContent(_category);
  }
}
