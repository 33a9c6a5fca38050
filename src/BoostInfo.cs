/*
 * Shows one boost entry on NGUI widgets: SeedData writes a Data's name and signed enhance value to
 * labels, then SetHigherArrow shows the up or down arrow child.
 */
using System;
using UnityEngine;

public class BoostInfo : MonoBehaviour
{
	public class Data
	{
		public string name;

		public string icon;

		public float enhance;

		public int pri;

		public bool ispercent = true;

		public bool isHigher;

		public bool showArrow;

		public Data()
		{
		}

		/// <summary>
		/// Copies every field except isHigher and showArrow, which stay false.
		/// </summary>
		public Data(Data data)
		{
			name = data.name;
			icon = data.icon;
			enhance = data.enhance;
			pri = data.pri;
			ispercent = data.ispercent;
		}
	}

	public UILabel name;

	public UITexture icon;

	public UILabel enhance;

	public void SeedData(Data d)
	{
		name.text = d.name;
		// A zero or negative value gets a space; negatives keep the minus sign from formatting.
		string sign = d.enhance > 0f ? "+" : " ";
		if (d.ispercent)
		{
			// For example, 0.25 formats as "25.00 %" under the invariant culture, and the replace
			// trims it to "25 %".
			string percent = d.enhance.ToString("P").Replace(".00", string.Empty);
			enhance.text = sign + percent;
		}
		else
		{
			enhance.text = sign + d.enhance;
		}
		SetHigherArrow(d.isHigher, d.showArrow);
	}

	public void SetHigherArrow(bool isHigher, bool isShow)
	{
		// A missing arrow child is skipped; with isShow false both arrows are hidden.
		Transform arrow = transform.Find("arrow");
		if (arrow)
		{
			NGUITools.SetActive(arrow.gameObject, isHigher && isShow);
		}
		arrow = transform.Find("arrow_down");
		if (arrow)
		{
			NGUITools.SetActive(arrow.gameObject, !isHigher && isShow);
		}
	}
}
