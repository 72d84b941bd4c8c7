// Stand-in for NGUI's widgets (UIRect, UIWidget, UIBasicSprite, UISprite, UILabel, NGUIText):
// plain holders of the values the scripts set and read; nothing is drawn.
using UnityEngine;

public class UIRect : MonoBehaviour
{
    float mAlpha = 1f;
    public virtual float alpha { get { return mAlpha; } set { mAlpha = value; } }
}

public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;

    public override float alpha { get { return color.a; } set { color.a = value; } }
    public Vector2 localSize { get { return new Vector2(width, height); } }
}

public class UIBasicSprite : UIWidget
{
    float mFill = 1f;
    // NGUI clamps the fill to 0..1.
    public float fillAmount { get { return mFill; } set { mFill = value < 0f ? 0f : value > 1f ? 1f : value; } }
}

public class UISprite : UIBasicSprite
{
    public string spriteName;
}

public class UILabel : UIWidget
{
    public string text = "";
    public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;
    public int fontSize = 16;
}

public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right }
}
