/*
 * Draws a diamond mesh with corners at distance r above, left of, right of and below center, each
 * pulled toward center by its own weight a, b, c or d. Every frame Update compares r and the
 * weights with cached copies and rebuilds the mesh only when one differs. SetValueByAction starts
 * an iTween value running from 0 to 1, and each weight rises with it until the value passes that
 * weight's target. Awake must run first because it fetches the MeshFilter and MeshRenderer and
 * creates the mesh that init fills.
 */
using UnityEngine;
using System.Collections;
public class DrawRectangle : MonoBehaviour
{
    private MeshFilter meshFilter;
    private Material m_Material;
    private Mesh mesh;
    private float Pi = 3.1415926f;

    public Vector3 center = Vector3.zero;           //中心点
    public float r = 10f;                           //半径
    public float a = 1;                             //indicator A power
    public float b = 1;                             //indicator B power
    public float c = 1;                             //indicator C power
    public float d = 1;                             //indicator D power
    public Color colorA = new Color(92F / 255, 234F / 255, 90F / 255, 102F / 255);
    public Color colorB = new Color(174F / 255, 109F / 255, 56F / 255, 102F / 255);
    public Color colorC = new Color(135F / 255, 56F / 255, 174F / 255, 102F / 255);
    public Color colorD = new Color(106F / 255, 185F / 255, 1F, 102F / 255);

    /// <summary>
    /// Full-length corner positions, recomputed from center and r on every rebuild.
    /// </summary>
    private Vector3 a0;
    private Vector3 b0;
    private Vector3 c0;
    private Vector3 d0;


    private Vector3 _center = Vector3.zero;
    private float _r;
    private float _a;
    private float _b;
    private float _c;
    private float _d;

    /// <summary>
    /// Tween targets; a weight follows the tween value only while the value has not passed its
    /// target.
    /// </summary>
    private float a_to = 1;
    private float b_to = 1;
    private float c_to = 1;
    private float d_to = 1;
    // Use this for initialization
    void Awake()
    {
        meshFilter = this.gameObject.GetComponent<MeshFilter>();
        center = Vector3.zero;
        m_Material = new Material(Shader.Find("GUI/Text Shader"));
        var meshRenderer = this.gameObject.GetComponent<MeshRenderer>();
        meshRenderer.sharedMaterial = m_Material;
        mesh = new Mesh();
    }

    void init()
    {
        a0 = center;
        a0.y = a0.y + r;
        b0 = center;
        b0.x = b0.x - r;
        c0 = center;
        c0.x = c0.x + r;
        d0 = center;
        d0.y = d0.y - r ;
       

        // Lerp clamps the weight to 0..1, so with r = 10 and _a = 0.5 the top vertex lands 5 units
        // above center.
        Vector3 a1 = Vector3.Lerp(center, a0, _a);
        Vector3 b1 = Vector3.Lerp(center, b0, _b);
        Vector3 c1 = Vector3.Lerp(center, c0, _c);
        Vector3 d1 = Vector3.Lerp(center, d0, _d);

        mesh.vertices = new Vector3[] { a1, b1, c1, d1 };

        // Two triangles share the left-right diagonal: top-right-left, then left-right-bottom.
        mesh.triangles = new int[] { 0, 2, 1, 1, 2, 3 };

        mesh.colors = new Color[] { colorA, colorB, colorC, colorD };
        meshFilter.mesh = mesh;
    }

    void updateData()
    {
        // The cached copies start at 0, so the first frame with r = 10 rebuilds; center is not
        // compared, so a change to it alone triggers no rebuild.
        if (Mathf.Abs(_r - r) > float.Epsilon || Mathf.Abs(_a - a) > float.Epsilon || Mathf.Abs(_b - b) > float.Epsilon || 
            Mathf.Abs(_c - c) > float.Epsilon || Mathf.Abs(_d - d) > float.Epsilon)
        {
            _r = r;
            _a = a;
            _b = b;
            _c = c;
            _d = d;
            init();
        }
    }

    // Update is called once per frame
    void Update()
    {
        updateData();

    }
    //change scale use iTween
    public void SetValueByAction(float time, float a, float b, float c, float d)
    {
        a_to = a;
        b_to = b;
        c_to = c;
        d_to = d;

        Hashtable ht = new Hashtable();
        ht.Add("from", 0f);
        ht.Add("to", 1f);
        ht.Add("time", time);
        ht.Add("onupdate", "SetValueOnUpdate");
        ht.Add("onupdatetarget", this.gameObject);
        ht.Add("easetype", iTween.EaseType.easeInQuad);
        iTween.ValueTo(this.gameObject, ht);
    }

    void SetValueOnUpdate(float value)
    {
        // Example: with targets a = 0.6 and b = 1, a tracks the eased value until the value passes
        // 0.6 and then keeps its last value at or below 0.6, while b follows it all the way to 1.
        if (a_to >= value)
        {
            a = value;
        }
        if (b_to >= value)
        {
            b = value;
        }
        if (c_to >= value)
        {
            c = value;
        }
        if (d_to >= value)
        {
            d = value;
        }
    }
}
