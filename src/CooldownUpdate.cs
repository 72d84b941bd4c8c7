using System;
using UnityEngine;

/// <summary>
/// Counts down to an end time (Unix seconds, the clock UtilTools.GetClientTime reads) on the label
/// of its object as h:mm:ss, then calls OnComplete with its object.
/// </summary>
public class CooldownUpdate : MonoBehaviour
{
    public Action<GameObject> OnComplete;

    private uint _endTime;
    private bool _running;

    public void SetEndTime(uint endTime)
    {
        _endTime = endTime;
        _running = true;
        Update();
    }

    void Update()
    {
        if (!_running)
        {
            return;
        }
        long left = Math.Max(0, _endTime - DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        UILabel label = GetComponent<UILabel>();
        if (label != null)
        {
            label.text = string.Format("{0}:{1:00}:{2:00}", left / 3600, left / 60 % 60, left % 60);
        }
        if (left == 0)
        {
            _running = false;
            if (OnComplete != null)
            {
                OnComplete(gameObject);
            }
        }
    }
}
