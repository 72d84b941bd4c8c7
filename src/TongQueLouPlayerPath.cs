/*
 * Extends RichAI with two single-slot callbacks, where each Register call replaces the previous
 * one. The start callback fires once after the base Start, and the completion callback fires
 * whenever the base class calls OnTargetReached.
 */
using Pathfinding;

public class TongQueLouPlayerPath : RichAI
{
    EventManager.DelegateType.AStarPathCallback onPathComplete;
    EventManager.DelegateType.AStarPathCallback onPathStart;

    public void RegisterPathStart(EventManager.DelegateType.AStarPathCallback callback)
    {
        onPathStart = callback;
    }

    public void RegisterPathComplete(EventManager.DelegateType.AStarPathCallback callback)
    {
        onPathComplete = callback;
    }

    protected override void Start()
    {
        base.Start();

        // A callback registered after Start has run never fires here.
        if (onPathStart != null)
            onPathStart();
    }

    protected override void OnTargetReached()
    {
        //we are at target
        UnityEngine.Debug.Log("TARGET REACHED");

        if (onPathComplete != null)
            onPathComplete();
    }

    public void OnPathComplete(Path p)
    {
        UnityEngine.Debug.Log("Yay, we got a path back. Did it have an error? " + p.error);
    }
}
