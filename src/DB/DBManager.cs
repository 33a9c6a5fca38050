/*
 * Holds the user and alliance stores and fills both from the users and alliances lists of a login
 * reply.
 */
using System.Collections;

namespace DB
{
    public class DBManager
    {
        public static DBManager inst = new DBManager();

        public UserDB DB_User = new UserDB();
        public AllianceDB DB_Alliance = new AllianceDB();

        /// <summary>
        /// Users are decoded first; PlayerData.Decode later looks the player up in DB_User.
        /// </summary>
        public void Decode(Hashtable data)
        {
            DB_User.Decode(data["users"]);
            DB_Alliance.Decode(data["alliances"]);
        }
    }
}
