/*
 * Reveals a UILabel's text character by character through a TypewriterEffect, sizing the step's
 * duration to the text length so chained steps start once typing ends.
 */
using System;
using UnityEngine;


// 文本框打字效果
[RequireComponent(typeof(UILabel))]
public class MyUIActionTypewriterEffect : MyUIActionBase
{
	#region public变量

	public int charsPerSecond;

	#endregion

	#region 私有变量

	private TypewriterEffect _typewriterEffect;
	private UILabel _label;

	#endregion

	#region 外部API

	protected override void init()
	{
		if (bInited)
			return;
		bInited = true;
		if (charsPerSecond == 0)
		{
			charsPerSecond = 20;
		}

		_label = GetComponent<UILabel>();
		_typewriterEffect = gameObject.GetComponent<TypewriterEffect>();
		if (_typewriterEffect == null)
			_typewriterEffect = gameObject.AddComponent<TypewriterEffect>();
		_typewriterEffect.charsPerSecond = charsPerSecond;
		initAction();
	}

	#endregion

	#region 生命周期

	protected override void DealPreAction()
	{
		// 更新动作播放时间
		time = 1.0f*_label.text.Length/_typewriterEffect.charsPerSecond;
	}

	protected override void Action()
	{
		gameObject.SetActive(true);
	}

	protected override void dealFinish()
	{
		_typewriterEffect.Finish();
	}
	#endregion
}
