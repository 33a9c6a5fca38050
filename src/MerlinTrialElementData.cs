/*
 * Implements IComponentData, carrying a day number, two flags and a settable callback taking an
 * int.
 */
using System;
using UnityEngine;

public class MerlinTrialElementData : IComponentData
{
  public int day;
  public bool active;
  public bool rewardable;
  public Action<int> onSelectHandler;
}
