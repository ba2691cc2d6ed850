/*
 * On the first Start of any instance, creates a GameObject carrying two callback components and
 * keeps it across scene loads. The static flag stops later instances from creating duplicates.
 */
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
            mobSDK.AddComponent<MobageCallback>();
            mobSDK.AddComponent<BridafenMobage>();
            UnityEngine.Object.DontDestroyOnLoad(mobSDK);
            _IsClone = true;
        }
    }
}
