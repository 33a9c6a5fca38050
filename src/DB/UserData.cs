/*
 * Holds one user's uid, last login, home and current kingdom, ac_end_time and ac_alliance_id,
 * decoded from a server hashtable. IsForeigner compares the two kingdoms, so a seeded user with
 * world_id 2 and current_world_id 2 is not a foreigner.
 */
using System.Collections;

namespace DB
{
    public class UserData
    {
        public long uid;
        public int lastLogin;
        public int world_id;
        public int current_world_id;
        public int AcEndTime;
        public long AcAllianceId;

        // Abroad: the current kingdom is not the home kingdom.
        public bool IsForeigner
        {
            get { return current_world_id != world_id; }
        }

        /// <summary>
        /// Returns whether any field changed, and false when orgData is not a Hashtable. A field
        /// whose key is missing keeps its earlier value.
        /// </summary>
        public bool Decode(object orgData)
        {
            Hashtable data;
            if (!DatabaseTools.CheckAndParseOrgData(orgData, out data))
            {
                return false;
            }
            bool ret = false;
            // Each line uses |= so that every field is read even after an earlier one has changed.
            ret |= DatabaseTools.UpdateData(data, "uid", ref uid);
            ret |= DatabaseTools.UpdateData(data, "last_login", ref lastLogin);
            ret |= DatabaseTools.UpdateData(data, "world_id", ref world_id);
            ret |= DatabaseTools.UpdateData(data, "current_world_id", ref current_world_id);
            ret |= DatabaseTools.UpdateData(data, "ac_end_time", ref AcEndTime);
            ret |= DatabaseTools.UpdateData(data, "ac_alliance_id", ref AcAllianceId);
            return ret;
        }
    }
}
