/*
 * Draws one triangle with corners at 90, 210 and 330 degrees around center at distance r, each
 * pulled toward center by weight a, b or c and all painted the same opaque yellow. Every frame
 * updateData rebuilds the mesh when r or a weight differs from its cached copy. SetValueByAction
 * tweens the weights upward with iTween until each one passes its target. Awake must run first to
 * fetch the MeshFilter and MeshRenderer and create the mesh.
 */
using UnityEngine;
using System.Collections;
public class DrawTriangle : MonoBehaviour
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

    private Vector3 a0;
    private Vector3 b0;
    private Vector3 c0;


    private Vector3 _center = Vector3.zero;
    private float _r;
    private float _a;
    private float _b;
    private float _c;

    private float a_to = 1;
    private float b_to = 1;
    private float c_to = 1;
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
        // Pi * 30 / 180 is 30 degrees in radians and cos 30° ≈ 0.866, so with r = 10 the
        // lower-left corner sits at (-8.66, -5) from center.
        b0.x = b0.x - r * Mathf.Cos(Pi * (30f) / 180f);
        b0.y = b0.y - (r / 2f);
        c0 = center;
        c0.x = c0.x + (r * Mathf.Cos(Pi * (30f) / 180f));
        c0.y = c0.y - (r / 2f);
        // Lerp clamps each weight to 0..1, and a weight of 0 collapses that corner onto center.
        Vector3 a1 = Vector3.Lerp(center, a0, _a);
        Vector3 b1 = Vector3.Lerp(center, b0, _b);
        Vector3 c1 = Vector3.Lerp(center, c0, _c);

        mesh.vertices = new Vector3[] { a1, b1, c1 };
        mesh.triangles = new int[] { 0, 1, 2 };
        // All three corners get the same color, so the fill shows no gradient.
        Color colorA = new Color(0.9f, 0.788f, 0.035f, 1);
        Color colorB = new Color(0.9f, 0.788f, 0.035f, 1);
        Color colorC = new Color(0.9f, 0.788f, 0.035f, 1);

        mesh.colors = new Color[] { colorA, colorB, colorC };
        meshFilter.mesh = mesh;
    }

    void updateData()
    {
        // The cached copies start at 0, so the first frame with r = 10 builds the mesh.
        if (Mathf.Abs(_r - r) > float.Epsilon || Mathf.Abs(_a - a) > float.Epsilon || Mathf.Abs(_b - b) > float.Epsilon || Mathf.Abs(_c - c) > float.Epsilon)
        {
            _r = r;
            _a = a;
            _b = b;
            _c = c;
            init();
            
        }
    }

    // Update is called once per frame
    void Update()
    {
        updateData();

    }
    //change scale use iTween
    public void SetValueByAction(float time, float a, float b, float c)
    {
        a_to = a;
        b_to = b;
        c_to = c;
       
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
        // The tween rises from 0 to 1; once it passes a target, that weight keeps its last value
        // at or below the target.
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
    }
}
