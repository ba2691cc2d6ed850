// Stand-in for the NGUI plug-in's widgets: only the members that the game's scripts call.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public int width;
    public int height;

    /// <summary>Sets the size and moves the widget so that its centre stands in the middle of the rect.</summary>
    public void SetRect(float x, float y, float width, float height)
    {
        this.width = (int)width;
        this.height = (int)height;
        transform.localPosition = new Vector3(x + width / 2, y + height / 2, transform.localPosition.z);
    }
}

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName;
}

public class UITexture : UIWidget { }

public class UILabel : UIWidget { }

public class UISpriteData
{
    public string name;
    public int width;
    public int height;
}

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    /// <summary>The named sprite of the list, or null.</summary>
    public UISpriteData GetSprite(string name) => spriteList.Find(s => s.name == name);
}
