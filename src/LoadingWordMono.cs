/*
 * Reveals a label's text one character at a time as a typewriter effect. It advances every step
 * seconds and wraps back to the first character when looping.
 */
using UnityEngine;

public class LoadingWordMono : MonoBehaviour
{
    private UILabel _label;
    private int index = 0;
    private string lb = string.Empty;
    public float step = 0.1f;
    public bool isLoop = true;
    void Awake()
    {
        _label = transform.GetComponent<UILabel>();
    }

    void Start()
    {
        if(_label != null && !string.IsNullOrEmpty(lb))
        {
            index = 0;
            _label.text = lb.Substring(0, index + 1);
        }
    }

    /// <summary>
    /// Empty values are ignored. A new value cancels the pending tick and restarts from the first
    /// character.
    /// </summary>
    public void SetLabel(string value)
    {
        if (!string.IsNullOrEmpty(value))
        {
            this.lb = value;
            index = 0;
            if (IsInvoking("Play"))
            {
                CancelInvoke("Play");
            }
            Invoke("Play", step);
            SetLabel();
        }
    }

    /// <summary>
    /// For "Loading" the label shows L, Lo, and so on up to Loading, then restarts at L. With
    /// isLoop off, it stops scheduling once the full text is shown.
    /// </summary>
    private void Play()
    {
        if (index < lb.Length - 1)
            index++;
        else
            index = 0;
        SetLabel();

        if (!isLoop && index == lb.Length - 1)
            return;
        Invoke("Play", step);
    }

    private void SetLabel()
    {
        _label.text = lb.Substring(0, index + 1);
    }
}
