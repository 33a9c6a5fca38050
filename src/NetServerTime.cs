using System.Collections;
using UnityEngine;

public class NetServerTime
{
    public static NetServerTime inst = new NetServerTime();

    int _serverTimeAtLogin;
    float _engineTimeAtLogin;

    // The server's time at login plus the engine time passed since.
    public int ServerTimestamp
    {
        get { return _serverTimeAtLogin + (int)(Time.time - _engineTimeAtLogin); }
    }

    public void Decode(Hashtable data)
    {
        DB.DatabaseTools.UpdateData(data, "server_time", ref _serverTimeAtLogin);
        _engineTimeAtLogin = Time.time;
    }
}
