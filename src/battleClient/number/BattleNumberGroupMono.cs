/*
 * Spawns floating battle numbers under this object. Start caches the templates found under
 * TfTemplate. addNumber clones the group template and sets up its BattleNumberMono before that
 * component's Start runs. Successive numbers are stacked upward with a small random horizontal
 * offset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace battleClient.number
{
	public class BattleNumberGroupMono : MonoBehaviour
	{
		public Transform TfTemplate;

		private float fAutoDestroyTime = 2f;
		int _idx = 0;
		private float _fUpStepY = 30f;
		private int _nVerticalMaxCount = 6;
		List<NumberData> _listNumberdatas = new List<NumberData>();

		GameObject _goAtkNumTemplate;
		GameObject _goHurtNumTemplate;
		GameObject _goCritNumTemplate;
		GameObject _goHealNumTemplate;
		GameObject _goNumSprTemplate;
		GameObject _goNumGroupTemplate;
		GameObject _goTextTemplate;

		public void addNumber(int nNumberValue, ENumberType eType)
		{
			GameObject goParent = Instantiate(_goNumGroupTemplate) as GameObject;

			BattleNumberMono bnm = goParent.GetComponent<BattleNumberMono>();

			bnm.Number = nNumberValue;

			bnm.TextTemplate = _goTextTemplate;

			bnm.eType = eType;

			// Each spawned number is one depth above the template's default.
			bnm.UIDepth = bnm.UIDepth + 1;

			switch (eType)
			{
				case ENumberType.eCrit:
					{
						bnm.Template = _goNumSprTemplate;
					}
					break;
				default:
					{
						bnm.Template = _goNumSprTemplate;
					}
					break;
			}

			float fRandom = Random.Range(-10f, 10f);
			Vector3 vLocAtkPos = goParent.transform.localPosition;
			goParent.transform.parent = transform;
			goParent.transform.localScale = new Vector3(1f, 1f, 1f);
			// _idx runs from 0 to 6, so the vertical offset runs from 0 to 180; the third number,
			// at _idx 2, sits 60 units up.
			goParent.transform.localPosition = new Vector3(vLocAtkPos.x + fRandom, vLocAtkPos.y + _idx * _fUpStepY, 0f);

			Hashtable para = new Hashtable();
			para.Add("easeType", iTween.EaseType.easeInSine);
			// Clear removes the ease type, so MoveBy gets only the time and the y distance.
			para.Clear();
			para.Add("time", 1f);
			para.Add("y", 0.1f);
			iTween.MoveBy(goParent, para);

			Utils.AutoDestroy checkAutoDty = goParent.GetComponent<Utils.AutoDestroy>();

			if (checkAutoDty != null)
			{
				checkAutoDty.enabled = true;
			}

			_idx++;
			// After seven numbers the stack wraps back to the bottom.
			if (_idx > _nVerticalMaxCount)
			{
				_idx = 0;
			}

			// The 2-second timer restarts on every number, so the stack resets only after 2
			// seconds with no new number.
			this.CancelInvoke("resetNumbersIndx");
			this.Invoke("resetNumbersIndx", fAutoDestroyTime);
		}


		private void resetNumbersIndx()
		{
			_idx = 0;
		}


		void Start()
		{
			// addNumber depends on these templates, so TfTemplate must be set before Start runs.
			if (TfTemplate != null)
			{
				_goAtkNumTemplate = TfTemplate.Find("AtkNumberTemplate").gameObject;
				_goHurtNumTemplate = TfTemplate.Find("HurtNumberTemplate").gameObject;
				_goCritNumTemplate = TfTemplate.Find("CritNumberTemplate").gameObject;
				_goHealNumTemplate = TfTemplate.Find("HealNumberTemplate").gameObject;
				_goNumGroupTemplate = TfTemplate.Find("BattleNumber").gameObject;
				_goNumSprTemplate = TfTemplate.Find("NumberSprTemplate").gameObject;
				_goTextTemplate = TfTemplate.Find("Descrip").gameObject;
			}
		}
	}
}
