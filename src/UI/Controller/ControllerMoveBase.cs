/*
 * Adds a MoveContainer object and empty EnterMainWin and ExitMainWin hooks that subclasses may
 * override.
 */
using UnityEngine;

namespace UI.Controller
{
    public class ControllerMoveBase : ControllerBase
    {
        public GameObject MoveContainer;

        public ControllerMoveBase()
        {

        }

        public virtual void EnterMainWin()
        { }

        public virtual void ExitMainWin()
        { }


    }
}
