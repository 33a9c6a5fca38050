/*
 * Keeps users by uid and clears and refills the store from the server's user list on every Decode.
 */
using System.Collections;
using System.Collections.Generic;

namespace DB
{
    public class UserDB
    {
        Dictionary<long, UserData> _datas = new Dictionary<long, UserData>();

        /// <summary>
        /// orgData must be an ArrayList. For a repeated uid the last row wins, and a row that is
        /// not a Hashtable is stored under uid 0.
        /// </summary>
        public void Decode(object orgData)
        {
            _datas.Clear();
            foreach (object item in (ArrayList)orgData)
            {
                UserData user = new UserData();
                user.Decode(item);
                _datas[user.uid] = user;
            }
        }

        /// <summary>
        /// Returns null for an unknown uid.
        /// </summary>
        public UserData Get(long uid)
        {
            UserData data;
            _datas.TryGetValue(uid, out data);
            return data;
        }
    }
}
