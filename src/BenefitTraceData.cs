/*
 * Plain container of integer lists for buildings, equipments, gems, skills and tech, with no
 * logic.
 */
using System.Collections.Generic;
using UnityEngine;

public class BenefitTraceData
{
  public List<int> buildings;
  public List<int> equipments;
  public List<int> gems;
  public List<int> skills;
  public List<int> tech;
}
