/*
 * Slides the object in from an offset back to its position at init via iTween, snapping it there
 * on an early finish.
 */
using System;
using System.Collections;
using UnityEngine;


// 反向移动的动作
public class MyUIActionMoveFrom : MyUIActionBase
{
	#region public 变量

	public float x = -50;
	public float y = 0;

	#endregion

	#region 私有变量

	private float _toX;
	private float _toY;

	#endregion

	#region 外部API

	protected override void init()
	{
		if (bInited)
			return;
		bInited = true;
		fDefaultTime = 0.2f;
		// The rest position is read before initAction, which may start the move at once.
		_toX = transform.localPosition.x;
		_toY = transform.localPosition.y;
		initAction();
	}

	#endregion

	#region 生命周期

	protected override void Action()
	{
		gameObject.SetActive(true);
		Hashtable args = new Hashtable();
		args.Add("easeType", iTween.EaseType.easeOutBack);
		args.Add("time", time);
		args.Add("islocal", true);
		// A zero offset leaves that axis out of the move; with x = -50 the object starts 50 units
		// left and eases back.
		if (x != 0)
			args.Add("x", gameObject.transform.localPosition.x + x);
		if (y != 0)
			args.Add("y", gameObject.transform.localPosition.y + y);
		iTween.MoveFrom(gameObject, args);
	}

	protected override void dealFinish()
	{
		iTween itween = GetComponent<iTween>();
		if (itween != null)
			Destroy(itween);
		transform.localPosition = new Vector3(_toX, _toY, transform.localPosition.z);
	}
	#endregion
}
