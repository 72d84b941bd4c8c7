/*
 * Plays one UI animation step and chains follow-up steps. Awake runs init once, which hides the
 * object and may start it. Excute schedules the subclass's Action after delayTime, and NextAction
 * after delayTime plus time; NextAction fires the callback and starts every linked step. Finish
 * instead jumps the step to its end and finishes the linked steps too.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Utils;

//===========================================================================================
// class for animation
//===========================================================================================

public class MyUIActionBase : MonoBehaviour
{
	#region public 变量

	public float time;
	public float delayTime;
	public bool excuteWhenAwake;

	public MyUIActionBase nextObject;
	public MyUIActionBase nextObject1;
	public MyUIActionBase nextObject2;
	public List<MyUIActionBase> nextObjectList;

	public delegate void MyUIActionCallBack();
	public MyUIActionCallBack callBack;


	#endregion


	#region 保护变量

	/// <summary>
	/// Keeps the hide-and-maybe-start setup in initAction to one run, whether it is reached from
	/// Awake or from Excute.
	/// </summary>
	protected bool bInited;

	/// <summary>
	/// Set by DealCallBack; once true, Finish skips dealFinish and the callback but still finishes
	/// the linked steps.
	/// </summary>
	protected bool bFinish;
	//默认的播放事件
	protected float fDefaultTime = 0.2f;

	#endregion

	#region 加载


	void Awake()
	{
		init();
	}

	void Update()
	{

	}

	#endregion

	#region 外部API

	protected virtual void init()
	{
		if (bInited)
			return;
		bInited = true;
		initAction();
	}

	protected void initAction()
	{
		// A zero time falls back to fDefaultTime, which subclasses set before calling here.
		if (time == 0)
		{
			time = fDefaultTime;
		}
		gameObject.SetActive(false);
		if (excuteWhenAwake)
		{
			Excute(-1);
		}
	}

	public void Excute(float delay = -1)
	{
		if (!enabled)
		{
			LogSys.LogWarning("Excute enabled false " + gameObject.name);
			return;
		}
		init();
		if (delay > 0)
		{
			delayTime = delay;
		}
		// DealPreAction runs before the schedule is set so it can change time; with delayTime 0.5
		// and time 0.2, Action runs at 0.5 s and NextAction at 0.7 s.
		DealPreAction();
		Invoke("Action", delayTime);
		DealNextAction();
	}

	public void Finish()
	{
		if (!bFinish)
		{
			gameObject.SetActive(true);
			// Drops any pending Action and NextAction so the step is not replayed after being
			// forced to its end.
			CancelInvoke();
			dealFinish();
			//调用回调函数
			DealCallBack();
		}
		afterFinish();
	}

	protected virtual void dealFinish()
	{
		LogSys.LogError("never override dealFinish");
	}

	protected void afterFinish()
	{
		// 同时结束下一个动画
		if (nextObject != null)
			nextObject.Finish();
		if (nextObject1 != null)
			nextObject1.Finish();
		if (nextObject2 != null)
			nextObject2.Finish();
		if (nextObjectList != null)
		{
			for (int i = 0; i < nextObjectList.Count; i++)
			{
				if (nextObjectList[i] != null)
					nextObjectList[i].Finish();
			}
		}
	}



	#endregion

	#region 生命周期

	protected virtual void DealPreAction()
	{
	}

	void DealCallBack()
	{
		bFinish = true;
		if (callBack == null)
			return;
		callBack();
	}

	protected virtual void Action()
	{
		LogSys.LogError("不能直接添加本脚本，请添加子类" + gameObject.name);
	}

	protected virtual void DealNextAction()
	{
		// 执行下一个动画
		Invoke("NextAction", delayTime + time);
	}

	protected virtual void NextAction()
	{

		DealCallBack();

		// 同时执行下一个动画
		if (nextObject != null)
			nextObject.Excute();
		if (nextObject1 != null)
			nextObject1.Excute();
		if (nextObject2 != null)
			nextObject2.Excute();
		if (nextObjectList != null)
		{
			for (int i = 0; i < nextObjectList.Count; i++)
			{
				if (nextObjectList[i] != null)
					nextObjectList[i].Excute();
			}
		}
	}

	public void AddNextObject(GameObject go)
	{
		var ac = go.GetComponent<MyUIActionBase>();
		if (ac == null)
		{
			LogSys.LogError("AddNextObject error");
			return;
		}
		if (nextObjectList == null)
		{
			nextObjectList = new List<MyUIActionBase>();
		}
		if (nextObjectList.Contains(ac) || nextObject == ac || nextObject1 == ac || nextObject2 == ac)
		{
			return;
		}
		else
		{
			nextObjectList.Add(ac);
		}
	}
	/// <summary>
	/// Removes ob from the list if present, otherwise clears whichever fixed slots hold it.
	/// </summary>
	private void DelNextObject(MyUIActionBase ob)
	{
		if (nextObjectList == null)
		{
			nextObjectList = new List<MyUIActionBase>();
		}
		if (nextObjectList.Contains(ob))
		{
			nextObjectList.Remove(ob);
		}
		else
		{
			if (nextObject == ob)
			{
				nextObject = null;
			}
			if (nextObject1 == ob)
			{
				nextObject1 = null;
			}
			if (nextObject2 == ob)
			{
				nextObject2 = null;
			}
		}
	}
	
	#endregion
}
