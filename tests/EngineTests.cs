/*
 * Runs small engine components under EngineLoop. Each test resets the loop so time starts afresh,
 * then checks state at chosen times.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Code that needs only the engine, run through the stand-in's frame loop.
public class EngineTests
{
    [Fact]
    public void NaturalSortOrdersDigitRunsByValue()
    {
        var list = new List<string> { "a10", "a2", "b1", "a1" };
        list.Sort(new NaturalSortComparer<string>());
        Assert.Equal(new[] { "a1", "a2", "a10", "b1" }, list);
        // Passing false reverses the order.
        list.Sort(new NaturalSortComparer<string>(false));
        Assert.Equal(new[] { "b1", "a10", "a2", "a1" }, list);
    }

    [Fact]
    public void DelayHidesItsObjectUntilTheDelayEnds()
    {
        EngineLoop.Reset();
        var go = new GameObject("Tip");
        go.AddComponent<Delay>().delayTime = 0.5f;
        // A single frame hides the object; it stays hidden at 0.3 seconds and is shown by 0.6
        // seconds.
        EngineLoop.Step();
        Assert.False(go.activeSelf);
        EngineLoop.Run(0.3f);
        Assert.False(go.activeSelf);
        EngineLoop.Run(0.3f);
        Assert.True(go.activeSelf);
    }

    [Fact]
    public void DelayedDestroyRemovesTheObjectAfterItsDelay()
    {
        EngineLoop.Reset();
        var parent = new GameObject("Effects");
        var go = new GameObject("Hit");
        go.transform.parent = parent.transform;
        go.AddComponent<DelayedDestroyController>().destroyDelay = 1f;
        EngineLoop.Run(0.9f);
        Assert.True(go != null);
        // After 1.1 seconds the object is destroyed and no longer counted under its parent.
        EngineLoop.Run(0.2f);
        Assert.True(go == null);
        Assert.Equal(0, parent.transform.childCount);
    }

    [Fact]
    public void DelayedDestroyIsCancelledWhenTheObjectIsDeactivated()
    {
        EngineLoop.Reset();
        var go = new GameObject("Hit");
        go.AddComponent<DelayedDestroyController>().destroyDelay = 1f;
        EngineLoop.Run(0.5f);
        // Deactivating at 0.5 seconds stops the timer; after reactivation a full second passes and
        // the object still exists.
        go.SetActive(false);
        EngineLoop.Run(0.5f);
        go.SetActive(true);
        EngineLoop.Run(1f);
        Assert.True(go != null);
    }

    [Fact]
    public void BlinkHidesAndShowsOnItsCycle()
    {
        EngineLoop.Reset();
        var go = new GameObject("Arrow");
        go.SetActive(false);
        var blink = go.AddComponent<Utils.Blink>();
        blink.CycleTime = 1f; blink.VisibleBlank = 0.3f; blink.VisibleOnAwake = true; blink.PlayerOnAwake = true;
        go.SetActive(true);
        var seen = new List<bool>();
        // Samples visibility at fixed times on a 1-second cycle with VisibleBlank 0.3.
        foreach (var t in new[] { 0.5f, 1.15f, 2.15f, 2.5f, 3.5f })
        {
            EngineLoop.RunUntil(() => Time.time >= t, 10f);
            seen.Add(go.activeSelf);
        }
        Assert.Equal(new[] { true, false, false, true, false }, seen);
    }

    [Fact]
    public void ScrollTextureScrollsItsOwnMaterialWithTime()
    {
        EngineLoop.Reset();
        var shared = new Material(Shader.Find("Unlit/Texture"));
        var go = new GameObject("River");
        go.AddComponent<MeshRenderer>().sharedMaterial = shared;
        go.AddComponent<AnimationScrollTexture>().Speed = 0.25f;
        EngineLoop.Run(2f);
        // Speed 0.25 over 2 seconds gives a y offset of -0.5. Renderer.material makes a per-object
        // copy, so the shared material's offset stays zero.
        Assert.Equal(-0.5f, go.GetComponent<Renderer>().material.mainTextureOffset.y, 2);
        Assert.Equal(Vector2.zero, shared.mainTextureOffset);
    }
}
