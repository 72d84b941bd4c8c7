using UnityEngine;
using Xunit;

// Scripts driven through the asset stand-ins (NGUI tweens and grid, iTween, JSONObject)
// on the engine's frame loop.
public class AssetsTests
{
    [Fact]
    public void FadeOutWinFadesItsBackgroundThenDestroysItself()
    {
        EngineLoop.Reset();
        var win = new GameObject("FadeOutWin");
        var bg = new GameObject("bg");
        bg.transform.parent = win.transform;
        var widget = bg.AddComponent<UIWidget>();
        win.AddComponent<FadeOutWinMono>();
        EngineLoop.Run(1f);
        // An alpha near 0.5 after 1 s puts the whole fade at about 2 s, so the window must survive
        // to 1.9 s and be gone by 2.1 s.
        Assert.InRange(widget.alpha, 0.4f, 0.6f);
        EngineLoop.Run(0.9f);
        // Comparing with null checks destruction, since Unity's == treats a destroyed object as
        // null.
        Assert.True(win != null);
        EngineLoop.Run(0.2f);
        Assert.Equal(0f, widget.alpha);
        Assert.True(win == null);
    }

    [Fact]
    public void TriangleChartIndicatorsStopAtTheirTargets()
    {
        EngineLoop.Reset();
        var go = new GameObject("Chart", typeof(MeshFilter), typeof(MeshRenderer));
        var chart = go.AddComponent<DrawTriangle>();
        chart.SetValueByAction(1f, 0.3f, 0.6f, 1f);
        EngineLoop.Run(0.5f);
        // Midway, b and c have moved together; by 1.1 s a and b settle just under 0.3 and 0.6, c
        // reaches 1, and the iTween driving them has been removed.
        Assert.True(chart.a <= 0.3f && chart.b < 0.6f && chart.b == chart.c);
        EngineLoop.Run(0.6f);
        Assert.InRange(chart.a, 0.25f, 0.3f);
        Assert.InRange(chart.b, 0.55f, 0.6f);
        Assert.Equal(1f, chart.c);
        Assert.Null(go.GetComponent<iTween>());
    }

    [Fact]
    public void RoundGridPlacesItsActiveChildrenClockwiseFromTheTop()
    {
        EngineLoop.Reset();
        var go = new GameObject("Round");
        var grid = go.AddComponent<UIRoundGrid>();
        for (int i = 0; i < 5; i++)
        {
            var child = new GameObject("c" + i);
            child.transform.parent = go.transform;
            child.SetActive(i != 1);
        }
        grid.Reposition();
        // Child 1 is inactive and stays at the origin, while the four active children get 90°
        // steps at distance 100: c0 top, c2 right, c3 bottom, c4 left.
        var expected = new[] { (0f, 100f), (0f, 0f), (100f, 0f), (0f, -100f), (-100f, 0f) };
        for (int i = 0; i < 5; i++)
        {
            Vector3 p = go.transform.GetChild(i).localPosition;
            Assert.Equal(expected[i].Item1, p.x, 3);
            Assert.Equal(expected[i].Item2, p.y, 3);
        }
    }

    [Fact]
    public void UIActionChainSlidesInThenTypesItsLabel()
    {
        EngineLoop.Reset();
        var panel = new GameObject("Panel");
        panel.transform.localPosition = new Vector3(100f, 0f, 0f);
        var slide = panel.AddComponent<MyUIActionMoveFrom>();
        var title = new GameObject("Title");
        var label = title.AddComponent<UILabel>();
        label.text = "Hello, world";
        var typing = title.AddComponent<MyUIActionTypewriterEffect>();
        bool typed = false;
        typing.callBack = () => typed = true;
        slide.nextObject = typing;
        var badge = new GameObject("Badge");
        badge.AddComponent<MyUIActionShow>();
        slide.AddNextObject(badge);
        // The slide action keeps its object hidden until Excute() starts the chain.
        Assert.False(panel.activeSelf);

        slide.Excute();
        EngineLoop.Step();
        Assert.True(panel.activeSelf);
        Assert.InRange(panel.transform.localPosition.x, 50f, 99f);
        // After 0.4 s the panel is back at x 100 and the title is part typed; by 1 s the full text
        // shows, the callback has run and the badge is active.
        EngineLoop.Run(0.4f);
        Assert.Equal(100f, panel.transform.localPosition.x, 3);
        Assert.True(title.activeSelf);
        Assert.InRange(label.text.Length, 1, 11);
        Assert.True(title.GetComponent<TypewriterEffect>().isActive);
        EngineLoop.Run(0.6f);
        Assert.Equal("Hello, world", label.text);
        Assert.True(typed);
        Assert.True(badge.activeSelf);
    }
}
