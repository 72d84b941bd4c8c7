using UI.Controller;
using UnityEngine;

/// <summary>
/// Shows the spinner ("Container") after a delay and closes the cover when the wait times out.
/// </summary>
public class WaitingMono : BaseMono
{
    private GameObject _spinner;

    protected override void ReplaceAwake()
    {
        _spinner = FindGameObject("Container");
    }

    public void Wait(float timeout, float delay)
    {
        CancelInvoke();
        _spinner.SetActive(delay <= 0);
        if (delay > 0)
        {
            Invoke("ShowSpinner", delay);
        }
        if (timeout > 0)
        {
            Invoke("TimeOut", timeout);
        }
    }

    void ShowSpinner()
    {
        _spinner.SetActive(true);
    }

    void TimeOut()
    {
        UIManager.DestroyWin(UIName.WAITING);
    }
}
