/*
 * Boots the game. Awake publishes the instance and Start sends the login request. A good reply
 * then fills, in this order, the user and alliance stores, the player record, the server clock and
 * the config tables.
 */
using System.Collections;
using UnityEngine;

public class GameEngine : MonoBehaviour
{
    public enum GameMode
    {
        CityMode,
        PVPMode,
    }

    public static GameEngine Instance;
    public GameMode CurrentGameMode = GameMode.CityMode;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        RequestManager.inst.SendRequest("Player:login", new Hashtable(), OnLogin, true);
    }

    void OnLogin(bool ret, object orgData)
    {
        Hashtable data = orgData as Hashtable;
        if (!ret || data == null)
        {
            Debug.LogError("login failed: " + orgData);
            return;
        }
        // This must run before PlayerData.Decode, which looks the player up in DB_User.
        DB.DBManager.inst.Decode(data);
        PlayerData.inst.Decode(data);
        NetServerTime.inst.Decode(data);
        // A reply without "config" passes null to BuildDB.
        ConfigManager.inst.BuildDB(data["config"] as Hashtable);
    }
}
