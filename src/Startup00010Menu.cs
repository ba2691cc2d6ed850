/*
 * Empty menu class; all its state and behaviour come from Startup00010MenuBase.
 */
using UnityEngine;

public class Startup00010Menu : Startup00010MenuBase {
}
