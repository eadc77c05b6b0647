// Stand-in for 2D Toolkit's sprite and text mesh (tk2dSprite, tk2dTextMesh). Art is blank: a sprite is
// only its name, its colour and its drawing order.
using UnityEngine;

public class tk2dSpriteDefinition
{
    public string name;
}

public class tk2dSprite : MonoBehaviour
{
    public Color color { get; set; } = new Color(1, 1, 1, 1);
    public int SortingOrder { get; set; }
    public tk2dSpriteDefinition CurrentSprite { get; private set; } = new tk2dSpriteDefinition { name = "" };

    public void SetSprite(string spriteName) => CurrentSprite = new tk2dSpriteDefinition { name = spriteName };
}

public class tk2dTextMesh : MonoBehaviour
{
    public string text { get; set; } = "";
}
