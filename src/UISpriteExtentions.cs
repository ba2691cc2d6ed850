/*
 * Sets a UISprite to a named atlas sprite and sizes it to match, or hides it when the atlas lacks
 * that name.
 */
using UnityEngine;

public static class UISpriteExtentions
{
    public static void SetSprite(this UISprite self, string fileName)
    {
        var data = self.atlas.GetSprite(fileName);
        if (data != null)
        {
            self.gameObject.SetActive(true);
            self.spriteName = fileName;
            var widgit = self.GetComponent<UIWidget>();

            // charaUISprite.MakePixelPerfect()で1fになるので回避
            var pos = widgit.transform.localPosition;
            // The position is saved before SetRect and restored after, so resizing keeps the
            // widget in place.
            widgit.SetRect(0, 0, data.width, data.height);
            widgit.transform.localPosition = pos;
        }
        else
        {
            Debug.LogError(string.Format("＋＋＋＋＋＋＋　没有{0}　＋＋＋＋＋＋＋", fileName));
            self.gameObject.SetActive(false);
        }
    }

}
