/*
 * Holds one alliance's id and creator, decoded from a server hashtable. Decode reports whether
 * either field changed, and returns false for input that is not a Hashtable.
 */
using System.Collections;

namespace DB
{
    public class AllianceData
    {
        public long allianceId;
        public long creatorId;

        public bool Decode(object orgData)
        {
            Hashtable data;
            if (!DatabaseTools.CheckAndParseOrgData(orgData, out data))
            {
                return false;
            }
            bool ret = false;
            // |= is used rather than ||, so the second field is still read after the first one
            // changes.
            ret |= DatabaseTools.UpdateData(data, "alliance_id", ref allianceId);
            ret |= DatabaseTools.UpdateData(data, "creator_id", ref creatorId);
            return ret;
        }
    }
}
