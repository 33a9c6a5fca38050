/*
 * Shows one hero fragment through the linked item view, raises a callback with the held info when
 * clicked, and turns its highlight on when given the same info.
 */
using System;
using UnityEngine;

public class HeroInventoryFragmentSlot : MonoBehaviour
{
	[SerializeField]
	private ParliamentHeroItem _parliamentHeroItem;

	[SerializeField]
	private GameObject _highlightNode;

	public Action<ParliamentHeroInfo> OnFragmentPressed;

	private ParliamentHeroInfo _parliamentHeroInfo;

	public void SetData(ParliamentHeroInfo parliamentHeroInfo)
	{
		_parliamentHeroInfo = parliamentHeroInfo;
		UpdateUI();
		// Compares against null, so any non-null info starts with the highlight off.
		RefreshUI(null);
	}

	public void OnFragmentClicked()
	{
		if (_parliamentHeroInfo == null)
		{
			return;
		}
		if (OnFragmentPressed != null)
		{
			OnFragmentPressed(_parliamentHeroInfo);
		}
	}

	public void RefreshUI(ParliamentHeroInfo parliamentHeroInfo)
	{
		// Uses reference equality, so only the exact object held by this slot lights it.
		NGUITools.SetActive(_highlightNode, _parliamentHeroInfo == parliamentHeroInfo);
	}

	private void UpdateUI()
	{
		if (_parliamentHeroInfo != null)
		{
			// Skipped for null info, so the item view keeps its previous contents.
			_parliamentHeroItem.SetFragmentData(_parliamentHeroInfo, false);
		}
	}
}
