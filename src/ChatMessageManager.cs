/*
 * Sends an alliance chat message of one type with three string parameters, with no callback and
 * without blocking the screen.
 */
using System.Collections;

public class ChatMessageManager
{
    public enum AllianceMessageType
    {
        kick,
    }

    public static void SendAllianceMessage(AllianceMessageType type, string param1, string param2, string param3)
    {
        Hashtable args = new Hashtable();
        // The enum's name is what gets sent, e.g. "kick".
        args["type"] = type.ToString();
        args["params"] = new ArrayList { param1, param2, param3 };
        RequestManager.inst.SendRequest("Chat:sendAllianceMessage", args, null, false);
    }
}
