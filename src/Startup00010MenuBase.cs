/*
 * Menu base class exposing one label assigned in the Unity inspector.
 */
using UnityEngine;

public class Startup00010MenuBase : NGMenuBase {
    [SerializeField]
    protected UILabel Label;
}
