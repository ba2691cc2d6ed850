using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game server's addresses, from the setting Resources/ServerSetting.txt (key=value lines).
/// </summary>
public static class ServerSelector
{
    private static readonly Dictionary<string, string> setting = LoadSetting();

    /// <summary>game_center's address, ending in "?" so that the query follows it.</summary>
    public static string MobageTokenURL = setting["MobageTokenURL"];

    /// <summary>The web API's root, ending in "/".</summary>
    public static string ApiURL = setting["ApiURL"];

    private static Dictionary<string, string> LoadSetting()
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        TextAsset text = (TextAsset)Resources.Load("ServerSetting", typeof(TextAsset));
        foreach (string line in text.text.Split('\n'))
        {
            int equals = line.IndexOf('=');
            if (equals > 0)
            {
                result[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }
        }
        return result;
    }
}
