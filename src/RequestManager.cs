/*
 * Passes each request straight to GameServer.Handle and calls back with its result before
 * SendRequest returns.
 */
using System;
using System.Collections;

public class RequestManager
{
    public static RequestManager inst = new RequestManager();

    public void SendRequest(string action, Hashtable args, Action<bool, object> callback, bool blockScreen)
    {
        object data;
        bool ret = GameServer.Handle(action, args, out data);
        if (callback != null)
            callback(ret, data);
    }
}
