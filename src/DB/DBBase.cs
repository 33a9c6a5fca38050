using System;
using System.Collections;
using System.Collections.Generic;

namespace DB
{
	public struct HeroKey
	{
		public long uid;
		public long cityId;

		public override bool Equals (object obj)
		{
			HeroKey other = (HeroKey)obj;
			return (other.uid == this.uid) && (other.cityId == this.cityId);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}
	}

	public class HeroSkills{
		public class Skill
		{
			public int activeTime;
			public long jobId;
		
			public struct Params
			{
				public const string ACTIVE_TIME = "active_time";
				public const string JOB_ID = "job_id";
			}

			/// <summary>
			/// Uses |= rather than || so both fields are always read; returns true if either call
			/// reports an update.
			/// </summary>
			public bool Decode (System.Object orgData)
			{
				Hashtable data;
				if (!DatabaseTools.CheckAndParseOrgData (orgData, out data)) {
					return false;
				}
				bool ret = false;
				ret |= DatabaseTools.UpdateData (data, Params.ACTIVE_TIME, ref activeTime);
				ret |= DatabaseTools.UpdateData (data, Params.JOB_ID, ref jobId);

				return ret;
			}
		}

		public Dictionary<long,Skill> skills = new Dictionary<long, Skill>();

		public HeroSkills ()
		{
		
		}

		/// <summary>
		/// Clears first, so a failed parse leaves the map empty rather than stale.
		/// </summary>
		public void Decode (System.Object orgData)
		{
			skills.Clear ();
			Hashtable data;
			if (!DatabaseTools.CheckAndParseOrgData (orgData, out data)) {
				return;
			}
			IEnumerator iter = data.Keys.GetEnumerator ();
			while (iter.MoveNext()) {
				// Keys are parsed as long from their string form, so "1" and "01" both become 1
				// and the second Add would throw on the duplicate.
				long skillId = long.Parse (iter.Current.ToString());
				Skill skill = new Skill();
				// The entry is added whether or not its Decode reported any field.
				skill.Decode(data[iter.Current]);
				skills.Add(skillId,skill);
			}

		}

		/// <summary>
		/// Returns null for an unknown id.
		/// </summary>
		public Skill GetSkill(long skillId){
			if (skills.ContainsKey (skillId)) {
				return skills[skillId];
			}
			return null;
		}
	}
}
