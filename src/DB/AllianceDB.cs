/*
 * Keeps alliances by id and rebuilds the whole store from the server's list on every Decode.
 */
using System.Collections;
using System.Collections.Generic;

namespace DB
{
    public class AllianceDB
    {
        Dictionary<long, AllianceData> _datas = new Dictionary<long, AllianceData>();

        /// <summary>
        /// orgData must be an ArrayList, or the cast or foreach throws. An item that is not a
        /// Hashtable is still stored under id 0, and for a repeated id the later item wins.
        /// </summary>
        public void Decode(object orgData)
        {
            _datas.Clear();
            foreach (object item in (ArrayList)orgData)
            {
                AllianceData alliance = new AllianceData();
                alliance.Decode(item);
                _datas[alliance.allianceId] = alliance;
            }
        }

        /// <summary>
        /// Returns null for an unknown id.
        /// </summary>
        public AllianceData Get(long allianceId)
        {
            AllianceData data;
            _datas.TryGetValue(allianceId, out data);
            return data;
        }
    }
}
