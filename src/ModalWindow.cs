using System;
using UnityEngine;

/// <summary>
/// A message with one "OK" button, on a GameObject of its own; OK closes it and calls onOk.
/// </summary>
public class ModalWindow : MonoBehaviour
{
    private string title;

    private string message;

    private Action onOk;

    public static ModalWindow Show(string title, string message, Action onOk)
    {
        ModalWindow window = new GameObject("ModalWindow").AddComponent<ModalWindow>();
        window.title = title;
        window.message = message;
        window.onOk = onOk;
        return window;
    }

    private void OnGUI()
    {
        GUI.Window(99, new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2), this.DrawWindow, this.title);
    }

    private void DrawWindow(int windowID)
    {
        GUILayout.Label(this.message);
        if (GUILayout.Button("OK"))
        {
            UnityEngine.Object.Destroy(base.gameObject);
            if (this.onOk != null)
            {
                this.onOk();
            }
        }
    }
}
