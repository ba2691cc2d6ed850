using System;
using UnityEngine;

public class startMobageCall : MonoBehaviour {
    public static bool _IsClone;
    public static GameObject mobSDK;
    private void Start() {
        if (!_IsClone)
        {
            mobSDK = new GameObject();
            mobSDK.name = "MobageCallback";
            MobageCallback callback = mobSDK.AddComponent<MobageCallback>();
            BridafenMobage mobage = mobSDK.AddComponent<BridafenMobage>();
            UnityEngine.Object.DontDestroyOnLoad(mobSDK);
            _IsClone = true;
        }
    }
}
