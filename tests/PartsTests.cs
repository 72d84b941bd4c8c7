/*
 * Tests standalone components by building GameObjects by hand and advancing frames with
 * EngineLoop: Reset at the start of a test, Step for one frame, Run for a span of seconds and
 * RunUntil for a condition. Mesh-building components are checked through their MeshFilter vertices
 * after the first frame. File-driven components read from a temporary Resources root that
 * WithResources creates and then removes. Tests that change globals such as the scene name, the
 * scene camera or the random seed put them back before they end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The remaining utility parts of src, each driven through the engine's frame loop.
public class PartsTests
{
    /// <summary>
    /// sharedMesh reads the mesh the component assigned without making an instance copy.
    /// </summary>
    static Mesh MeshOf(GameObject go) => go.GetComponent<MeshFilter>().sharedMesh;

    /// <summary>
    /// Vectors pass when they lie within 0.001 of each other.
    /// </summary>
    static void AssertNear(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 1e-3f, $"expected {expected}, got {actual}");

    // Runs body with Resources.Load reading a temporary folder holding the given files.
    static void WithResources(Dictionary<string, string> files, Action body)
    {
        // A GUID-named folder keeps repeated runs from sharing files.
        string old = Resources.RootPath, dir = Path.Combine(Path.GetTempPath(), "parts_res_" + Guid.NewGuid().ToString("N"));
        foreach (var f in files)
        {
            // Creates any subfolder named in the key, such as Config for
            // Config/SceneUnit_PartsTest.xml.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, f.Key)));
            File.WriteAllText(Path.Combine(dir, f.Key), f.Value);
        }
        Resources.RootPath = dir;
        // finally restores the old root and deletes the folder even when an assert inside body
        // fails.
        try { body(); }
        finally { Resources.RootPath = old; Directory.Delete(dir, true); }
    }

    [Fact]
    public void PentagonAndRectangleChartsPlaceEachSpokeByItsValue()
    {
        EngineLoop.Reset();
        var pent = new GameObject("Pentagon", typeof(MeshFilter), typeof(MeshRenderer)).AddComponent<DrawPentagon>();
        pent.a = 1f; pent.b = 0.5f; pent.c = 0.5f; pent.d = 2f; pent.e = -1f;
        var rect = new GameObject("Rectangle", typeof(MeshFilter), typeof(MeshRenderer)).AddComponent<DrawRectangle>();
        rect.b = 0.5f; rect.d = 0.25f;
        EngineLoop.Step();
        Vector3[] v = MeshOf(pent.gameObject).vertices;
        // Each value scales a spoke of length 10, clamped to 0..1: a=1 gives the top at 10, b and
        // c at 0.5 give 5 at 18 degrees above the horizontal (4.755, 1.545), d=2 stays at length
        // 10 and e=-1 collapses to the centre.
        AssertNear(Vector3.zero, v[0]);
        AssertNear(new Vector3(0f, 10f, 0f), v[1]);
        AssertNear(new Vector3(-4.755f, 1.545f, 0f), v[2]);
        AssertNear(new Vector3(4.755f, 1.545f, 0f), v[3]);
        AssertNear(new Vector3(-5.878f, -8.090f, 0f), v[4]);
        AssertNear(Vector3.zero, v[5]);
        // Five triangles of three indices each, one per spoke pair.
        Assert.Equal(15, MeshOf(pent.gameObject).triangles.Length);
        Vector3[] r = MeshOf(rect.gameObject).vertices;
        // Spokes run top, left, right, bottom; a and c keep a full length of 10, b=0.5 gives 5 and
        // d=0.25 gives 2.5.
        AssertNear(new Vector3(0f, 10f, 0f), r[0]);
        AssertNear(new Vector3(-5f, 0f, 0f), r[1]);
        AssertNear(new Vector3(10f, 0f, 0f), r[2]);
        AssertNear(new Vector3(0f, -2.5f, 0f), r[3]);

        // Animates toward the new values rather than jumping; within 0.7 seconds the left spoke
        // reaches its full 10.
        rect.SetValueByAction(0.5f, 1f, 1f, 1f, 1f);
        EngineLoop.Run(0.7f);
        AssertNear(new Vector3(-10f, 0f, 0f), MeshOf(rect.gameObject).vertices[1]);
    }

    [Fact]
    public void RangeDrawsASectorCentredOnForwardAndARectangleCentredOnItsPivot()
    {
        EngineLoop.Reset();
        var sector = new GameObject("Sector", typeof(MeshFilter), typeof(MeshRenderer)).AddComponent<DrawRange>();
        sector._areaType = DrawRange.EAreaType.eAreaType_Sector;
        var rect = new GameObject("Rect", typeof(MeshFilter), typeof(MeshRenderer)).AddComponent<DrawRange>();
        rect._areaType = DrawRange.EAreaType.eAreaType_Rectangle;
        EngineLoop.Step();

        Vector3[] v = MeshOf(sector.gameObject).vertices;
        // The sector holds the centre plus 30 edge points.
        Assert.Equal(31, v.Length);
        AssertNear(Vector3.zero, v[0]);
        // The last edge point sits 60 degrees off forward at radius 10, and the middle one, mapped
        // to world space, lies straight ahead at 10.
        AssertNear(new Vector3(10f * Mathf.Sin(60f * Mathf.Deg2Rad), 0f, 10f * Mathf.Cos(60f * Mathf.Deg2Rad)), v[30]);
        AssertNear(new Vector3(0f, 0f, 10f), sector.transform.TransformPoint(v[15]));
        Assert.NotNull(sector.GetComponent<MeshRenderer>().sharedMaterial);

        Mesh m = MeshOf(rect.gameObject);
        // The rectangle reaches 10 across and 20 forward, and its transform is moved half its
        // width to the left.
        AssertNear(new Vector3(10f, 0f, 20f), m.vertices[3]);
        AssertNear(new Vector3(-5f, 0f, 0f), rect.transform.position);
        Assert.Equal(12, m.triangles.Length);
    }

    [Fact]
    public void CombineMeshesMergesChildMeshesIntoTheParent()
    {
        EngineLoop.Reset();
        var root = new GameObject("Rocks");
        root.transform.position = new Vector3(5f, 0f, 0f);
        var mat = new Material(Shader.Find("Standard"));
        for (int i = 0; i < 2; i++)
        {
            var child = new GameObject("rock" + i, typeof(MeshFilter), typeof(MeshRenderer));
            child.transform.parent = root.transform;
            child.transform.localPosition = new Vector3(0f, 2f * i, 0f);
            // Each child holds one triangle; the second sits 2 units above the first.
            child.GetComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.right, Vector3.up }, triangles = new[] { 0, 1, 2 } };
            child.GetComponent<MeshRenderer>().sharedMaterial = mat;
        }
        root.AddComponent<optimization.CombineMeshes>();
        EngineLoop.Step();

        Mesh merged = MeshOf(root);
        // The second child's indices are renumbered from 3 to 5 in the merged mesh.
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, merged.triangles);
        // Vertex 4 is the second child's right corner in the root's local space, so the root's
        // offset of 5 does not appear.
        AssertNear(new Vector3(1f, 2f, 0f), merged.vertices[4]);
        Assert.True(root.activeSelf && root.isStatic);
        // The root stays active and becomes static, while the children are switched off and the
        // shared material carries over.
        Assert.False(root.transform.GetChild(0).gameObject.activeSelf || root.transform.GetChild(1).gameObject.activeSelf);
        Assert.Same(mat, root.GetComponent<MeshRenderer>().sharedMaterial);
    }

    [Fact]
    public void CombineBoneMeshesMergesSkinnedPartsWithTheirBones()
    {
        EngineLoop.Reset();
        var body = new GameObject("Body");
        // The body stays inactive while it is built, so the merge runs only when it is activated,
        // with no Step needed.
        body.SetActive(false);
        var bones = new List<Transform>();
        for (int i = 0; i < 2; i++)
        {
            var part = new GameObject("part" + i);
            part.transform.parent = body.transform;
            var bone = new GameObject("bone" + i).transform;
            bone.parent = body.transform;
            bones.Add(bone);
            var smr = part.AddComponent<SkinnedMeshRenderer>();
            smr.sharedMesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.right, Vector3.up }, triangles = new[] { 0, 1, 2 } };
            smr.bones = new[] { bone };
        }
        body.AddComponent<optimization.CombineBoneMeshes>();
        body.SetActive(true);

        var merged = body.GetComponent<SkinnedMeshRenderer>();
        Assert.Equal(6, merged.sharedMesh.vertexCount);
        // The merged renderer keeps the bones in part order, with the first bone as root.
        Assert.Equal(bones, merged.bones);
        Assert.Same(bones[0], merged.rootBone);
        Assert.False(body.transform.Find("part0").gameObject.activeSelf || body.transform.Find("part1").gameObject.activeSelf);
        EngineLoop.Step();
        Assert.True(body.activeSelf);
    }

    [Fact]
    public void TongQueLouPlayerWalksToItsTargetAndReportsEachArrival()
    {
        EngineLoop.Reset();
        var target = new GameObject("Target").transform;
        // The target is 5 units away, so at maxSpeed 5 the walk takes about one second.
        target.position = new Vector3(3f, 0f, 4f);
        var player = new GameObject("Player").AddComponent<TongQueLouPlayerPath>();
        player.target = target;
        player.maxSpeed = 5f;
        int started = 0, reached = 0;
        player.RegisterPathStart(() => started++);
        player.RegisterPathComplete(() => reached++);
        EngineLoop.Run(0.5f);
        Assert.Equal(1, started);
        Assert.Equal(0, reached);
        EngineLoop.Run(0.6f);
        AssertNear(target.position, player.transform.position);
        Assert.Equal(1, reached);
        // Moving the target one unit counts as a new arrival but does not fire the start callback
        // again.
        target.position = new Vector3(3f, 0f, 5f);
        EngineLoop.Run(0.5f);
        Assert.Equal(2, reached);
        Assert.Equal(1, started);
    }

    [Fact]
    public void SceneUnitXmlLoadsTheCurrentScenesUnitLayout()
    {
        const string xml = "<Units><Unit name=\"door\"><Property unitAddr=\"Prefabs/Door\"/><Property localPosition=\"[1.00,2.50,-3.00]\"/>" +
            "<Property localRotation=\"[0.00,0.71,0.00,0.71]\"/><Property localScale=\"[2.00,2.00,2.00]\"/></Unit>" +
            "<Unit name=\"tree\"><Property localPosition=\"[4.00,0.00,0.00]\"/></Unit></Units>";
        string oldScene = Scene.GameSceneManager.sCurSenceName;
        WithResources(new Dictionary<string, string> { ["Config/SceneUnit_PartsTest.xml"] = xml }, () =>
        {
            EngineLoop.Reset();
            // The scene name is set only around AddComponent, which shows that the file is chosen
            // and read when the component is added.
            Scene.GameSceneManager.sCurSenceName = "PartsTest";
            var mgr = new GameObject("SceneUnits").AddComponent<SceneUnitXMLMgr>();
            Scene.GameSceneManager.sCurSenceName = oldScene;
            var door = new SceneUnitConfig();
            Assert.True(mgr.GetUnitConfig("door", ref door));
            Assert.Equal("Prefabs/Door", door.unitAddr);
            AssertNear(new Vector3(1f, 2.5f, -3f), door.localPosition);
            Assert.Equal(0.71f, door.localRotation.y, 3);
            AssertNear(new Vector3(2f, 2f, 2f), door.localScale);
            var tree = new SceneUnitConfig();
            Assert.True(mgr.GetUnitConfig("tree", ref tree));
            // A unit without unitAddr leaves it null.
            Assert.Null(tree.unitAddr);
            // An unknown name returns false and leaves the ref untouched, so tree keeps its
            // earlier position.
            Assert.False(mgr.GetUnitConfig("gate", ref tree));
            AssertNear(new Vector3(4f, 0f, 0f), tree.localPosition);
        });
    }

    [Fact]
    public void PlatformPathsResolveEachAssetByItsManifestType()
    {
        const string manifest = "<AssetsPaths><File name=\"Config\\Table.bytes\" type=\"PERSISTENT\"/>" +
            "<File name=\"Audio/bgm.mp3\" type=\"STREAMINGASSETS\"/><File name=\"UI/Main.prefab\" type=\"RESOURCES\"/></AssetsPaths>";
        WithResources(new Dictionary<string, string> { ["AssetsPathsInfo.xml"] = manifest }, () =>
        {
            string persistent = Application.persistentDataPath;
            var pc = new customerPath.StandalonePath();
            // The lookup matches regardless of case and separator, and returns the queried path
            // with forward slashes under persistentDataPath.
            Assert.Equal(persistent + "/config/table.bytes", pc.getLatestVersionPath("config\\table.bytes"));
            Assert.Equal(Application.streamingAssetsPath + "/Audio/bgm.mp3", pc.urlForWWW("Audio/bgm.mp3"));
            // RESOURCES entries, and files not in the manifest, drop their extension and are
            // returned as Resources paths.
            Assert.Equal("UI/Main", pc.getLatestVersionPath("UI/Main.prefab"));
            Assert.Equal("Sounds/hit", pc.getLatestVersionPath("Sounds/hit.wav"));

            var android = new customerPath.AndroidPath();
            Assert.Equal("file://" + persistent + "/Config/Table.bytes", android.urlForWWW("Config/Table.bytes"));
            // On Android, Resources assets are read from inside the package through a jar URL.
            Assert.Equal("jar:file://" + Application.dataPath + "/assets/UI/Main.prefab", android.urlForWWW("UI/Main.prefab"));
            var ios = new customerPath.iOSPath();
            Assert.Equal("file://" + Application.streamingAssetsPath + "/Audio/bgm.mp3", ios.urlForWWW("Audio/bgm.mp3"));
            // On iOS, a Resources asset gives an empty URL.
            Assert.Equal("", ios.urlForWWW("UI/Main.prefab"));
        });
    }

    [Fact]
    public void WaterClickMovesTheRippleToTheTapAndMakesAFishJump()
    {
        EngineLoop.Reset();
        var oldCamera = Scene.GameSceneManager.sceneCameraObj;
        var cam = new GameObject("SceneCamera", typeof(Camera));
        cam.transform.position = new Vector3(0f, 10f, 0f);
        // The camera looks straight down from 10 units, so the screen centre hits the water at the
        // origin.
        cam.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
        Scene.GameSceneManager.sceneCameraObj = cam;
        try
        {
            var water = new GameObject("Water", typeof(BoxCollider));
            water.GetComponent<BoxCollider>().size = new Vector3(20f, 0f, 20f);
            water.AddComponent<WaterClickEffect>();
            EngineLoop.Step();
            var ripple = GameObject.Find("yutiaoyuetexiao(Clone)");
            var fish = GameObject.Find("yu(Clone)");
            // The first frame creates both effect objects and parks them far off at x 10000.
            Assert.Equal(10000f, ripple.transform.position.x);

            // A fixed seed makes the random choice that follows repeatable.
            UnityEngine.Random.InitState(2);
            Input.SetMouse(new Vector3(Screen.width / 2f, Screen.height / 2f, 0f), true);
            EngineLoop.Step();
            // A press followed by a release makes one tap.
            Input.SetMouse(new Vector3(Screen.width / 2f, Screen.height / 2f, 0f), false);
            EngineLoop.Step();
            AssertNear(Vector3.zero, ripple.transform.position);
            // Right after the tap the fish is still parked; within 0.6 seconds it jumps just below
            // the tap point.
            Assert.Equal(10000f, fish.transform.position.x);
            EngineLoop.Run(0.6f);
            AssertNear(new Vector3(0f, -1f, 0f), fish.transform.position);
            Assert.True(fish.GetComponent<Animation>().IsPlaying("fishJump"));

            UnityEngine.Object.Destroy(water);
            EngineLoop.Run(0.1f);
            // Destroying the water also destroys both effect objects.
            Assert.True(ripple == null && fish == null);
        }
        finally { Scene.GameSceneManager.sceneCameraObj = oldCamera; UnityEngine.Random.InitState(Environment.TickCount); }
    }

    [Fact]
    public void ItemNumSetsItsLabelAndAlignment()
    {
        EngineLoop.Reset();
        var item = new GameObject("Item").AddComponent<UIItemNum>();
        var num = new GameObject("num");
        num.transform.parent = item.transform;
        var label = num.AddComponent<UILabel>();
        item.SetItemNumAndAlignment("x12", "L");
        // "L" gives left alignment.
        Assert.Equal("x12", label.text);
        Assert.Equal(NGUIText.Alignment.Left, label.alignment);
        item.SetItemNumAndAlignment("7", "?");
        Assert.Equal("7", label.text);
        // After an unrecognised code, the alignment stays Left here.
        Assert.Equal(NGUIText.Alignment.Left, label.alignment);
        item.SetItemNumAndAlignment();
        Assert.Equal("", label.text);
        // The default arguments clear the text and align to the right.
        Assert.Equal(NGUIText.Alignment.Right, label.alignment);
    }

    [Fact]
    public void BlinkActionFadesInHoldsFadesOutAndStopsHidden()
    {
        EngineLoop.Reset();
        var go = new GameObject("Hint");
        go.SetActive(false);
        var widget = go.AddComponent<UIWidget>();
        Utils.BlinkAction.StartWithFadeIn(go, 1f, 0.5f, 1f, 0.5f);
        // Starting the blink switches the inactive object on at once.
        Assert.True(go.activeSelf);
        var seen = new List<float>();
        foreach (var t in new[] { 0.5f, 1.3f, 2.0f, 2.8f, 3.5f })
        {
            EngineLoop.RunUntil(() => Time.time >= t, 10f);
            seen.Add(widget.alpha);
        }
        // Samples taken at 0.5, 1.3, 2.0, 2.8 and 3.5 seconds show a mid fade-in, full opacity, a
        // fade-out, its low point of 0.1, and then the next fade-in.
        Assert.InRange(seen[0], 0.4f, 0.6f);
        Assert.Equal(1f, seen[1]);
        Assert.InRange(seen[2], 0.5f, 0.6f);
        Assert.Equal(0.1f, seen[3], 3);
        Assert.InRange(seen[4], 0.4f, 0.6f);

        Utils.BlinkAction.StopWithHide(go);
        EngineLoop.Step();
        Assert.False(go.activeSelf);
        Assert.Equal(0f, widget.alpha);
        // One frame after the stop, the object is hidden at alpha 0 and the component is gone.
        Assert.Null(go.GetComponent<Utils.BlinkAction>());
    }
}
