/*
 * Draws one battle number as a row of sprites cloned from Template and fades them out after one
 * second. The group sets the fields before Start runs. Miss types spell a four-sprite word from
 * _listDodgeCodes, and other types spell the digits of Number with a colour prefix.
 */
using UnityEngine;
using System.Collections.Generic;

namespace battleClient.number
{
	public class BattleNumberMono : MonoBehaviour 
	{
		public int Index;
		public int Number;
		public ENumberType eType = ENumberType.ePhy;
		public GameObject Template;
		public GameObject TextTemplate;
		public int UIDepth = 400;

		private List<string> _listNumber = new List<string>();
		private List<GameObject> _listGoNumber = new List<GameObject>();
		private List<string> _listDodgeCodes = new List<string>()
		{
			"bai_M",
			"bai_I",
			"bai_S",
			"hui_M",
			"hui_I",
			"hui_S",
		};
		private List<string> _listCritCodes = new List<string>()
		{
			"crit_c1",
			"crit_c2",
			"crit_!",
			"crit_!",
		};

		private void beginAlphaTween()
		{
			for (int i = 0; i < _listGoNumber.Count; i++)
			{
				// Fades each sprite to alpha 0 over 0.8 seconds; the objects are not destroyed
				// here.
				TweenAlpha.Begin(_listGoNumber[i], 0.8f, 0f);
			}
		}

		void Start()
		{
			float fOffsetX = 0f;
			float fOffsetZ = 0;
			if (eType == ENumberType.eMiss ||
				eType == ENumberType.eEMiss)
			{
				// eMiss uses sprite indices 0, 1, 2, 2 and eEMiss uses 3, 4, 5, 5, because the
				// fourth letter steps back one index.
				for (int idx = 0; idx < 4; idx++)
				{
					GameObject goTemp = Instantiate(Template) as GameObject;
					UISprite missSpr = goTemp.GetComponent<UISprite>();
					int numIdx = idx;
					if (eType != ENumberType.eMiss)
					{
						numIdx += 3;
					}
					if (idx == 3)
						numIdx--;

					missSpr.spriteName = _listDodgeCodes[numIdx];

					fOffsetZ = Random.Range(-5f, 5f);

					missSpr.depth = UIDepth;
					goTemp.SetActive(true);
					goTemp.transform.parent = transform;
					goTemp.transform.localScale = new Vector3(1f, 1.1f, 1f);
					goTemp.transform.localPosition = new Vector3(fOffsetX, 0f, fOffsetZ);
					// Miss letters advance by their full width.
					fOffsetX += missSpr.width;
					_listGoNumber.Add(goTemp);
				}
				Invoke("beginAlphaTween", 1f);
			}
			else
			{
				// A zero value or a missing template draws nothing.
				if (Number == 0)
					return;
				if (Template == null)
					return;

				string strNameTitle = string.Empty;
				// Types other than these four leave the prefix empty, so the sprite name is the
				// bare digit. For example, 305 as fire gives hongse_3, hongse_0 and hongse_5.
				if (eType == ENumberType.ePhy)
				{
					strNameTitle = "baise_";
				}
				else if (eType == ENumberType.eWater)
				{
					strNameTitle = "lanse_";
				}
				else if (eType == ENumberType.eFire)
				{
					strNameTitle = "hongse_";
				}
				else if (eType == ENumberType.eWind)
				{
					strNameTitle = "lvse_";
				}

				string strNumber = Number.ToString();
				for (int i = 0; i < strNumber.Length; i++)
				{
					_listNumber.Add(strNumber[i].ToString());
				}

				for (int jj = 0; jj < _listNumber.Count; jj++)
				{
					GameObject goTemp = Instantiate(Template) as GameObject;
					UISprite numSpr = goTemp.GetComponent<UISprite>();

					numSpr.spriteName = strNameTitle + _listNumber[jj].ToString();
					fOffsetZ = Random.Range(-5f, 5f);

					numSpr.depth = UIDepth;
					goTemp.SetActive(true);
					goTemp.transform.parent = transform;
					goTemp.transform.localScale = new Vector3(1f, 1.1f, 1f);
					goTemp.transform.localPosition = new Vector3(fOffsetX, 0f, fOffsetZ);
					// Digits advance by only 0.6 of their width, so neighbouring digits overlap.
					fOffsetX += numSpr.width * 0.6f;
					_listGoNumber.Add(goTemp);
				}
				Invoke("beginAlphaTween", 1f);
			}
		}

	}
}
