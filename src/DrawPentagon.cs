/*
 * Draws a pentagon-shaped, vertex-colored triangle-fan mesh whose five corners sit at adjustable
 * fractions a–e of radius r from the center, and animates those fractions. Awake sets up the
 * material and an empty mesh. Each Update compares r and a–e with cached copies, and on any change
 * init rebuilds the mesh. SetValueByAction runs a 0-to-1 iTween whose callback raises a–e
 * together.
 */
using UnityEngine;
using System.Collections;

public class DrawPentagon : MonoBehaviour
{
    private MeshFilter meshFilter;    
    private Material m_Material;
    private Mesh mesh;

    /// <summary>
    /// Awake resets this to zero, and updateData does not check it.
    /// </summary>
    public Vector3 center = Vector3.zero;
    private Vector3 a0;
    private Vector3 b0;
    private Vector3 c0;
    private Vector3 d0;
    private Vector3 e0;

    public float r = 10;
    public float a = 0.01f;
    public float b = 0.01f;
    public float c = 0.01f;
    public float d = 0.01f;
    public float e = 0.01f;

    public Color colorA = new Color(92f / 255, 234f / 255, 90f / 255, 102f / 255);
    public Color colorB = new Color(174f / 255, 109f / 255, 56f / 255, 102f / 255);
    public Color colorC = new Color(135f / 255, 56f / 255, 174f / 255, 102f / 255);
    public Color colorD = new Color(106f / 255, 185f / 255, 255f / 255, 102f / 255);
    public Color colorE = new Color(106f / 255, 185f / 255, 255f / 255, 102f / 255);
    public Color colorF = new Color(106f / 255, 185f / 255, 255f / 255, 102f / 255);

    private float Pi = 3.1415925f;
    private Vector3 _center = Vector3.zero;
    /// <summary>
    /// The cached values start at zero, so the first Update builds the mesh unless r and a–e are
    /// all zero.
    /// </summary>
    private float _r;
    private float _a;
    private float _b;
    private float _c;
    private float _d;
    private float _e;
    private float a_to = 1;
    private float b_to = 1;
    private float c_to = 1;
    private float d_to = 1;
    private float e_to = 1;

    void Awake()
    {
        this.meshFilter = this.gameObject.GetComponent<MeshFilter>();
        center = Vector3.zero;
        m_Material = new Material(Shader.Find("GUI/Text Shader"));
        MeshRenderer renderer = this.gameObject.GetComponent<MeshRenderer>();
        renderer.sharedMaterial = m_Material;
        mesh = new Mesh();
    }

    private void init()
    {
        // Corners sit at 0, ±72 and ±144 degrees from +y. With r = 10, b0 is about (-9.51, 3.09)
        // from center.
        a0 = center + offset(0);

        b0 = center + offset(-72);

        c0 = center + offset(72);

        d0 = center + offset(-144);

        e0 = center + offset(144);


        // Lerp clamps t to 0..1, so a = 0.5 with r = 10 gives center + (0, 5, 0).
        Vector3 a1 = Vector3.Lerp(center, a0, _a);
        Vector3 b1 = Vector3.Lerp(center, b0, _b);
        Vector3 c1 = Vector3.Lerp(center, c0, _c);
        Vector3 d1 = Vector3.Lerp(center, d0, _d);
        Vector3 e1 = Vector3.Lerp(center, e0, _e);

        // Index 0 is the center. The fan visits the corners by angle in the order a, c, e, d, b.
        // Colors match vertices by index, so the center takes colorA.
        mesh.vertices = new Vector3[] { center, a1, b1, c1, d1, e1 };
        mesh.triangles = new int[] { 0, 1, 3, 0, 3, 5, 0, 5, 4, 0, 4, 2, 0, 2, 1 };
        mesh.colors = new Color[] { colorA, colorB, colorC, colorD, colorE, colorF };

        meshFilter.mesh = mesh;
    }

    //offsetWithDirect+center
    private Vector3 offset(float angle)
    {
        float x = Mathf.Sin(angle / 180f * Mathf.PI) * r;
        float y = Mathf.Cos(angle / 180f * Mathf.PI) * r;
        return new Vector3(x, y, 0);
    }

    private void updateData()
    {       
        if ( Mathf.Abs(_r - r) > float.Epsilon ||
              Mathf.Abs(_a - a) > float.Epsilon || 
              Mathf.Abs(_b - b) > float.Epsilon || 
              Mathf.Abs(_c - c) > float.Epsilon || 
              Mathf.Abs(_d - d) > float.Epsilon || 
              Mathf.Abs(_e - e) > float.Epsilon)
        {
            _r = r;
            _a = a;
            _b = b;
            _c = c;
            _d = d;
            _e = e;
            
            init();
        }
    }

	// Update is called once per frame
	void Update()
    {
        updateData();
    }

    public void SetValueByAction(float time, float a, float b, float c, float d, float e)
    {
        a_to = a;
        b_to = b;
        c_to = c;
        d_to = d;
        e_to = e;

        // iTween calls SetValueOnUpdate on this object with each eased step.
        Hashtable args = new Hashtable();
        args.Add("from", 0f);
        args.Add("to", 1f);
        args.Add("time", time);
        args.Add("onupdate", "SetValueOnUpdate");
        args.Add("onupdatetarget", this.gameObject);
        args.Add("easetype", iTween.EaseType.easeInQuad);
        iTween.ValueTo(this.gameObject, args);
    }

    void SetValueOnUpdate(float value)
    {
        // A spoke follows the tween only while the value stays within its target, so it keeps the
        // last step not above it. For example, target 0.6 with steps 0.55 and 0.62 ends at 0.55.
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
        if (e_to >= value)
        {
            e = value;
        }
    }
}
