/*
 * Builds a flat range indicator under its object. Start first gives the object's MeshRenderer a
 * new decal material. It then either spawns a circle prefab child (when _bSingle is set, or for
 * sectors of 360 degrees or more) or generates a sector or rectangle mesh and shifts the transform
 * to center it. Textures load from Resources, and a non-empty _texturePath replaces every default.
 */
using UnityEngine;

public class DrawRange : MonoBehaviour {
    /// <summary>
    /// Degrees between neighbouring arc vertices; this value also drives the UV step in
    /// sectorNot360Draw.
    /// </summary>
    readonly float ARC_ANGLE_STEP = 2;          // 一次2度画弧

    public enum EAreaType
    {
        eNone,
        eAreaType_Sector,        // 扇形
        eAreaType_Rectangle       // 矩形
    };

    [SerializeField] public EAreaType _areaType;

    /// <summary>
    /// When true, Start ignores the area type and only spawns the single-circle prefab; because the
    /// field is hidden in the inspector, it can only be set from code.
    /// </summary>
    [HideInInspector]
    public bool _bSingle;

    [SerializeField] public Vector2 _rectangleArea = new Vector2(10, 20);

    /// <summary>
    /// Range only clamps inspector edits; code can still set _angle to 360 or more, which selects
    /// the circle prefab in sectorCommonDraw.
    /// </summary>
    [Range(0, 120)]
    [SerializeField] public int _angle = 60;

    [Range(0, 20)]
    [SerializeField] public float _distance = 10;
    
    // material
    public Color _color = Color.white;
    public string _texturePath = string.Empty;

    private void Start() {
        setMaterial();
        if (_bSingle)
        {
            singleArea();
            return;
        }
        if (_areaType == EAreaType.eAreaType_Rectangle) {
            RectangleDraw();
            // The rectangle mesh spans x from 0 to the width, so moving left by half the width
            // centers it; a width of 10 ends up spanning −5 to 5.
            transform.Translate(-_rectangleArea.x / 2, 0, 0); 

        }
        else if (_areaType == EAreaType.eAreaType_Sector) {
            sectorCommonDraw();
            // The arc is built from just past forward up to the full angle, so turning back by
            // half the angle makes it straddle forward; at 60 degrees, vertices at 2–60 end up at
            // −28–30.
            transform.Rotate(new Vector3(0, -_angle / 2f, 0));
        }
    }

    // 扇形非360度才有的
    private void sectorNot360Draw() {
        float distance = _distance;
        int angle = _angle;
        Vector3 radiusPos = new Vector3(0, 0, 1) * distance;
        // There is one arc vertex per 2 degrees, with vertex i sitting at 2*i degrees about Y.
        // Integer division drops odd degrees, so 62 gives 31, which the next step rounds up to 32
        // for a 64-degree arc.
        int vertexNum = angle / 2;
        
        if(vertexNum % 2 != 0)      // 数必须是偶数，算法才能完美画出扇形
            vertexNum += 1;

        int vertexLineNum = vertexNum + 1;
        Vector3[] vertices = new Vector3[vertexLineNum];
        int[] triangles = new int[vertexNum * 3];
        Vector2[] uv = new Vector2[vertexLineNum];


        vertices[0] = new Vector3(0f, 0f, 0f);
        for (int i = 1; i < vertexLineNum; ++i) {
            Quaternion rotation = Quaternion.AngleAxis(ARC_ANGLE_STEP * i, new Vector3(0, 1, 0));
            vertices[i] = rotation * radiusPos;
        }

        // |   一个三角形[中心][边1][边2]
        for (int i = 1; i < vertexNum; ++i)
        {
            // Fan triangle made of the center, arc vertex i and arc vertex i+1, in this winding
            // order.
            triangles[i * 3 - 3] = 0;
            triangles[i * 3 - 2] = i;
            triangles[i * 3 - 1] = i + 1;
        }
        // Scales the sector's angle onto a 90-degree quarter of UV space; at 60 degrees, each
        // vertex step is 3 degrees of UV angle.
        float uvOffset = ARC_ANGLE_STEP * 90f / angle;     // 一条边的UV长度
        
        uv[0] = new Vector2(0f, 0f);;                     // 中间点 - uv 0
        uv[1] = new Vector2(0f, 1f);;                 // 扇形左边边线点 - uv 1
        uv[vertexLineNum - 1] = new Vector2(1f, 0f);; // 扇形右边边线点 - uv angle/2

        // Arc vertex i maps to angle (i−1)*uvOffset on the unit quarter circle, measured from +V
        // toward +U just as uv[1]=(0,1) is; at 60 degrees, vertex 30 lands at 87 degrees.
        for (int i = 2; i <= vertexNum; ++i) {
            float x = Mathf.Sin((i - 1) * uvOffset * Mathf.PI / 180);
            float y = Mathf.Cos((i - 1) * uvOffset * Mathf.PI / 180);

            uv[i] = new Vector2(x, y);
        }
        
        Mesh mesh = new Mesh();
        mesh.vertices = vertices;
        mesh.triangles = triangles;
        mesh.uv = uv;

        GetComponent<MeshFilter>().mesh = mesh;
    }

    public void sectorCommonDraw() {
        if (_angle >= 360) {
            Object prefab = Resources.Load("SkillRangeAreaDraw/CircleArea");

            if (prefab != null) {
                GameObject circleGameObj = Instantiate(prefab) as GameObject;

                if (circleGameObj != null) {
                    circleGameObj.transform.parent = transform;
                    circleGameObj.transform.localPosition = new Vector3(0, 0, 0);

                    // Scale is _distance/5, so a _distance of 10 doubles the prefab in X and Z
                    // while Y stays 1.
                    float fScale = _distance / 5;
                    circleGameObj.transform.localScale = new Vector3(fScale, 1, fScale);

                    // 材质
                    Shader shader = Shader.Find("Custom/SkillRangeDecal");

                    // This new Material goes only to the child, leaving the material that
                    // setMaterial gave this object as it is.
                    Material new_material = new Material(shader);
                    new_material.SetColor("_Color", _color);
                    circleGameObj.GetComponent<MeshRenderer>().sharedMaterial = new_material;

                    if (_texturePath != string.Empty) {
                        Texture texture = Resources.Load<Texture>(_texturePath);
                        new_material.SetTexture("_MainTex", texture);
                    } else {
                        Texture texture = Resources.Load<Texture>("SkillRangeAreaDraw/Materials/Circle");
                        new_material.SetTexture("_MainTex", texture);
                    }
                }
            }
        } else {
            sectorNot360Draw();
        }

    }

    // 矩形
    public void RectangleDraw() {
        // The local Y height is baked into every vertex, which offsets the mesh by that amount in
        // local space on top of the transform.
        float ypos = transform.localPosition.y;
        float fWidth = _rectangleArea.x;
        float fLength = _rectangleArea.y;
        float fTipLength = 1.5f;

        Vector3[] vertices = {
            new Vector3(0, ypos, 0),
            new Vector3(fWidth, ypos, 0),
            new Vector3(fWidth, ypos, fLength - fTipLength),
            new Vector3(fWidth, ypos, fLength),
            new Vector3(0, ypos, fLength),
            new Vector3(0, ypos, fLength - fTipLength)
        };


        // Two quads: vertices 0,1,2,5 cover z from 0 to length−1.5 with V 0–0.5, and 5,2,3,4 cover
        // the last 1.5 units with V 0.5–1; a length of 20 gives 0–18.5 and 18.5–20.
        int[] triangles = { 0, 5, 2, 2, 1, 0, 5, 4, 3, 3, 2, 5 };

        Vector3[] normals = {
            -Vector3.forward,
            -Vector3.forward,
            -Vector3.forward,
            -Vector3.forward,
            -Vector3.forward,
            -Vector3.forward
        };

        Vector2[] uv = {
           new Vector2(0, 0),
           new Vector2(1, 0),
           new Vector2(1, 0.5f),
           new Vector2(1, 1),
           new Vector2(0, 1),
           new Vector2(0, 0.5f)
        };

        Color32[] colors = {
            new Color32(0, 0, 0, 255),
            new Color32(0, 0, 0, 255),
            new Color32(0, 0, 0, 255),
            new Color32(0, 0, 0, 255),
            new Color32(0, 0, 0, 255),
            new Color32(0, 0, 0, 255),
        };

        Mesh mesh = new Mesh();
        mesh.hideFlags = HideFlags.DontSave;
        mesh.vertices = vertices;
        mesh.triangles = triangles;
        mesh.colors32 = colors;
        mesh.uv = uv;
        mesh.normals = normals;

        GetComponent<MeshFilter>().mesh = mesh;
    }

    public void singleArea()
    {
        // Mirrors the 360-degree branch of sectorCommonDraw but uses the single-circle prefab and
        // texture; a missing prefab makes it do nothing.
        Object prefab = Resources.Load("SkillRangeAreaDraw/CircleAreaSingle");

        if (prefab != null )
        {
            GameObject circleGameObj = Instantiate(prefab) as GameObject;

            if (circleGameObj != null)
            {
                circleGameObj.transform.parent = transform;
                circleGameObj.transform.localPosition = new Vector3(0, 0, 0);

                float fScale = _distance/5;
                circleGameObj.transform.localScale = new Vector3(fScale, 1, fScale);

                // 材质
                Shader shader = Shader.Find("Custom/SkillRangeDecal");

                Material new_material = new Material(shader);
                new_material.SetColor("_Color",_color);
                circleGameObj.GetComponent<MeshRenderer>().sharedMaterial = new_material;

                if (_texturePath != string.Empty )
                {
                    Texture texture = Resources.Load<Texture>(_texturePath);
                    new_material.SetTexture("_MainTex", texture);
                }
                else
                {
                    Texture texture = Resources.Load<Texture>("SkillRangeAreaDraw/Materials/CircleSingle");
                    new_material.SetTexture("_MainTex", texture);
                }
            }
        }
    }

    // 材质
    private void setMaterial() {
        // Rectangle has its own default texture; every other type, eNone included, uses the sector
        // texture.
        string strPath = string.Empty;
        if (_areaType == EAreaType.eAreaType_Rectangle)
        {
            strPath = "SkillRangeAreaDraw/Materials/RangeArea";
        }
        else
        {
            strPath = "SkillRangeAreaDraw/Materials/Sector";
        }

        if (_texturePath != string.Empty)
        {
            strPath = _texturePath;
        }

        Texture texture = Resources.Load<Texture>(strPath);

        Shader shader = Shader.Find("Custom/SkillRangeDecal");

        Material new_material = new Material(shader);
        new_material.SetTexture("_MainTex", texture);
        new_material.SetColor("_Color", _color);
        GetComponent<MeshRenderer>().sharedMaterial = new_material;
    }

}
