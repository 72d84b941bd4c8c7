/*
 * Component attached by AchieveRewardController; on awake it first looks up that controller
 * through UIManager, then runs UpdateWin, which the controller can also call to refresh.
 */
using UnityEngine;
using LitJson;
using UI.Controller;
using GameSystem;


public class AchieveRewardMono : BaseMono {



    private const string _container = "Container";


    private AchieveRewardController _controller;

    protected override void ReplaceAwake()
    {
        findObject();

        UpdateWin();
    }

    private void findObject()
    {
        _controller = UIManager.GetControler<AchieveRewardController>();
    }

    public void UpdateWin()
    {
    }
   
    public void DestoryCallBack()
    {

    }
}
