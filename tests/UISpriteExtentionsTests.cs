/*
 * Checks the SetSprite extension on a UISprite whose atlas holds one 64 by 32 sprite named hero. A
 * known name sets spriteName and the size while leaving position and active state alone; an
 * unknown name clears the name, hides the object and logs the missing name.
 */
using UnityEngine;
using Xunit;

public class UISpriteExtentionsTests : Scene
{
    static UISprite NewSprite()
    {
        UISprite sprite = new GameObject("chara").AddComponent<UISprite>();
        sprite.atlas = new GameObject("atlas").AddComponent<UIAtlas>();
        sprite.atlas.spriteList.Add(new UISpriteData { name = "hero", width = 64, height = 32 });
        // A non-zero position shows that resizing leaves the sprite where it was.
        sprite.transform.localPosition = new Vector3(5, 6, 7);
        return sprite;
    }

    [Fact]
    public void AKnownNameSwitchesTheSpriteAndSizesItInPlace()
    {
        UISprite sprite = NewSprite();
        sprite.SetSprite("hero");
        Assert.Equal("hero", sprite.spriteName);
        Assert.Equal(64, sprite.width);
        Assert.Equal(32, sprite.height);
        Assert.Equal(new Vector3(5, 6, 7), sprite.transform.localPosition);
        Assert.True(sprite.gameObject.activeSelf);
    }

    [Fact]
    public void AnUnknownNameLogsAndHidesTheObject()
    {
        UISprite sprite = NewSprite();
        sprite.SetSprite("villain");
        Assert.Null(sprite.spriteName);
        Assert.False(sprite.gameObject.activeSelf);
        Assert.Contains(Engine.Log, l => l.Contains("没有villain"));
    }
}
