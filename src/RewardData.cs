/*
 * Holds reward amounts: per-key item and resource counts plus numeric totals.
 */
using System.Collections.Generic;

public class RewardData
{
	public Dictionary<string, int> item;

	public Dictionary<string, int> resource;

	public int gold;

	public long fund;

	public long honor;

	public long kingdom_coin;
}
