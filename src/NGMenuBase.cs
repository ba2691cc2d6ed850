/*
 * NGMenuBase is a MonoBehaviour that adds no fields and no Unity message methods.
 */
using UnityEngine;

public class NGMenuBase : MonoBehaviour
{
}
