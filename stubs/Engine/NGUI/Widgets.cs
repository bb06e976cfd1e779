// Stand-in for NGUI's widgets (the UI plug-in is not rebuilt here): plain components that keep what is set and give it back; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }

    /// <summary>The nearest UIRect above this one.</summary>
    public UIRect parent
    {
        get
        {
            Transform t = transform.parent;
            return t != null ? NGUITools.FindInParents<UIRect>(t) : null;
        }
    }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    private Color mColor = Color.white;
    private int mWidth = 100;
    private int mHeight = 100;

    public Pivot pivot = Pivot.Center;
    public int depth;

    public Color color { get { return mColor; } set { mColor = value; } }

    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }

    public int width { get { return mWidth; } set { mWidth = Math.Max(value, 2); } }

    public int height { get { return mHeight; } set { mHeight = Math.Max(value, 2); } }

    public virtual Texture mainTexture { get; set; }

    public virtual Material material { get; set; }

    /// <summary>Corners in world space (bottom-left, top-left, top-right, bottom-right), from the pivot and size.</summary>
    public Vector3[] worldCorners
    {
        get
        {
            Vector3 p = transform.position;
            float x0 = -PivotOffset(pivot, true) * mWidth;
            float y0 = -PivotOffset(pivot, false) * mHeight;
            float x1 = x0 + mWidth, y1 = y0 + mHeight;
            return new Vector3[] {
                new Vector3(p.x + x0, p.y + y0, p.z), new Vector3(p.x + x0, p.y + y1, p.z),
                new Vector3(p.x + x1, p.y + y1, p.z), new Vector3(p.x + x1, p.y + y0, p.z) };
        }
    }

    /// <summary>Part of the size that lies left of (or below) the pivot: 0, 0.5 or 1.</summary>
    private static float PivotOffset(Pivot p, bool horizontal)
    {
        int i = (int)p;
        int k = horizontal ? i % 3 : 2 - i / 3;
        return k * 0.5f;
    }

    /// <summary>Sizes the widget to its texture; without one the size is kept.</summary>
    public virtual void MakePixelPerfect()
    {
        Texture tex = mainTexture;
        if (tex != null)
        {
            width = tex.width;
            height = tex.height;
        }
    }
}

public class UIBasicSprite : UIWidget
{
    public enum Flip { Nothing, Horizontally, Vertically, Both }

    private float mFillAmount = 1f;

    public Flip flip = Flip.Nothing;

    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UISprite : UIBasicSprite
{
    public UIAtlas atlas;

    public string spriteName;
}

public class UI2DSprite : UIBasicSprite
{
    public Sprite sprite2D;
}

public class UITexture : UIBasicSprite
{
}

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }

    private string mText = "";

    public int fontSize = 16;
    public Effect effectStyle = Effect.None;
    public Color effectColor = Color.black;
    public bool applyGradient;
    public Font trueTypeFont;

    public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UIPanel : UIRect
{
    private float mAlpha = 1f;
    /// <summary>Clip region: centre x, centre y, width, height.</summary>
    private Vector4 mClipRegion = new Vector4(0f, 0f, 300f, 200f);

    public int depth;
    public Vector2 clipOffset;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

    public float width { get { return mClipRegion.z; } }

    public Vector2 GetViewSize()
    {
        return new Vector2(mClipRegion.z, mClipRegion.w);
    }

    /// <summary>Corners of the clip region in the panel's space (bottom-left, top-left, top-right, bottom-right).</summary>
    public Vector3[] localCorners
    {
        get
        {
            float x0 = clipOffset.x + mClipRegion.x - mClipRegion.z * 0.5f;
            float y0 = clipOffset.y + mClipRegion.y - mClipRegion.w * 0.5f;
            float x1 = x0 + mClipRegion.z, y1 = y0 + mClipRegion.w;
            return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    public Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            Vector3 p = transform.position;
            for (int i = 0; i < 4; i++)
                c[i] = new Vector3(c[i].x + p.x, c[i].y + p.y, p.z);
            return c;
        }
    }

    /// <summary>How far content spanning min..max (panel space) must move to sit inside the clip region.</summary>
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector3[] c = localCorners;
        return new Vector3(ConstrainOffset(min.x, max.x, c[0].x, c[2].x), ConstrainOffset(min.y, max.y, c[0].y, c[2].y), 0f);
    }

    private static float ConstrainOffset(float min, float max, float viewMin, float viewMax)
    {
        if (max - min > viewMax - viewMin)
            return min > viewMin ? viewMin - min : (max < viewMax ? viewMax - max : 0f);
        if (min < viewMin) return viewMin - min;
        if (max > viewMax) return viewMax - max;
        return 0f;
    }
}

public class UIRoot : MonoBehaviour
{
    public static List<UIRoot> list = new List<UIRoot>();

    public float pixelSizeAdjustment { get { return 1f; } }

    private void OnEnable()
    {
        list.Add(this);
    }

    private void OnDisable()
    {
        list.Remove(this);
    }
}
