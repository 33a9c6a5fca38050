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

	public BoostInfo()
	{
	}

	public void SeedData(Data d)
	{
		name.text = d.name;
		string text = ((!(d.enhance > 0f)) ? " " : "+");
		if (d.ispercent)
		{
			string text2 = d.enhance.ToString("P");
			text2 = text2.Replace(".00", string.Empty);
			enhance.text = text + text2;
		}
		else
		{
			enhance.text = text + d.enhance;
		}
		SetHigherArrow(d.isHigher, d.showArrow);
	}

	public void SetHigherArrow(bool isHigher, bool isShow)
	{
		Transform transform = base.transform.Find("arrow");
		if ((bool)transform)
		{
			NGUITools.SetActive(transform.gameObject, isHigher && isShow);
		}
		transform = base.transform.Find("arrow_down");
		if ((bool)transform)
		{
			NGUITools.SetActive(transform.gameObject, !isHigher && isShow);
		}
	}
}
