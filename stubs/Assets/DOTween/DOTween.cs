// Stand-in for the DOTween asset: the scripts only import its namespace.
namespace DG.Tweening
{
    internal static class DOTweenMarker { }
}
