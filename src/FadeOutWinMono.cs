/*
 * Fades the child widget "bg" from fully opaque to transparent over two seconds once the object
 * starts, then destroys the whole object when the tween finishes.
 */
using UnityEngine;

// 闪光渐弱
public class FadeOutWinMono : MonoBehaviour {
    private UIWidget _bg;
    private float _fadeOutTime = 2.0f;

    private void Awake() {
        _bg = transform.Find("bg").GetComponent<UIWidget>();
        _bg.alpha = 1.0f;
    }

    private void Start() {
        FadeOut();
    }

    // 褪去
    internal void FadeOut() {
        TweenAlpha ta = TweenAlpha.Begin(_bg.gameObject, _fadeOutTime, 0.0f);
        ta.AddOnFinished(new EventDelegate.Callback(FadeOutFinish));
    }

    private void FadeOutFinish() {
        Destroy(gameObject);
    }
}
