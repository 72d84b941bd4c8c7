/*
 * Activates the object when its step runs and also when it is finished early, with a 0.2 s default
 * duration.
 */
using System;
using UnityEngine;


// 让物体显示的动作
public class MyUIActionShow : MyUIActionBase
{
	#region 外部API

	protected override void init()
	{
		if (bInited)
			return;
		bInited = true;
		fDefaultTime = 0.2f;
		initAction();
	}

	#endregion

	#region 生命周期

	protected override void Action()
	{
		gameObject.SetActive(true);
	}

	protected override void dealFinish()
	{
		gameObject.SetActive(true);
	}
	#endregion
}
