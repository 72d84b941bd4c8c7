/*
 * Pulses an NGUI widget's alpha in a loop: fade in to 1, hold, fade out to 0.1, hold, and repeat.
 * Invoke chains the stages FadeIn, FadeInCallback, KeepShowCallback, FadeOutCallback and back to
 * FadeIn, and each stage first destroys the previous TweenAlpha. _bPlaying gates every stage, so
 * the stop methods end the loop at the next callback. The static helpers add, start, stop and
 * remove the component on a given object.
 */
using UnityEngine;

namespace Utils
{
	public class BlinkAction : MonoBehaviour
	{
		//--------------------
		public float fadeInTime = 1f;
		public float keepShowTime = 0f;
		public float fadeOutTime = 1f;
		public float keepHideTime = 0f;
		//--------------------
		public bool PlayerOnAwake = false;

		//--------------------
		private bool _bPlaying = false;
		private bool _bVisible = true;
		private TweenAlpha _curTween;
		private UIWidget _widget;

		public static void StartWithFadeIn(GameObject obj, float toShowTime, float keepInTime, float toHideTime, float keepOutTime)
		{
			if (obj == null)
			{
				return;
			}
			//--------------------
			BlinkAction comp = obj.GetComponent<BlinkAction>();
			// An object that already blinks is left as it is, and its loop is not restarted.
			if (comp != null)
			{
				return;
			}
			obj.SetActive(true);
			// On an active object, AddComponent runs Awake while PlayerOnAwake is still false, so
			// the call below is what starts the loop.
			comp = obj.AddComponent<BlinkAction>();
			comp.fadeInTime = toShowTime;
			comp.keepShowTime = keepInTime;
			comp.fadeOutTime = toHideTime;
			comp.keepHideTime = keepOutTime;
			comp.PlayerOnAwake = true;
			comp.StartWithFadeIn();
		}

		public static void StopWithHide(GameObject obj)
		{
			if (obj == null)
			{
				return;
			}
			//--------------------
			BlinkAction comp = obj.GetComponent<BlinkAction>();
			if (comp != null)
			{
				// Stopping first makes any pending callback return early; then the component is
				// removed and the object's visibility is set.
				comp.StopWithHide();
				GameObject.Destroy(comp, 0f);
			}
			obj.SetActive(false);
		}

		public static void StopWithShow(GameObject obj)
		{
			if (obj == null)
			{
				return;
			}
			//--------------------
			BlinkAction comp = obj.GetComponent<BlinkAction>();
			if (comp != null)
			{
				comp.StopWithShow();
				GameObject.Destroy(comp, 0f);
			}
			obj.SetActive(true);
		}

		public void StartWithFadeIn()
		{
			if (_curTween != null)
			{
				GameObject.Destroy(_curTween, 0f);
				_curTween = null;
			}
			_bPlaying = true;
			//--------------------
			_widget = gameObject.GetComponent<UIWidget>();
			if (_widget != null)
			{
				_widget.alpha = 0f;
			}
			FadeIn();
		}

		public void StopWithShow()
		{
			_bPlaying = false;
			//--------------------
			if (_curTween != null)
			{
				GameObject.Destroy(_curTween, 0f);
				_curTween = null;
			}
			if (_widget != null)
			{
				_widget.alpha = 1f;
			}
		}

		public void StopWithHide()
		{
			_bPlaying = false;
			//--------------------
			if (_curTween != null)
			{
				GameObject.Destroy(_curTween, 0f);
				_curTween = null;
			}
			if (_widget != null)
			{
				_widget.alpha = 0f;
			}
		}

		private void FadeIn()
		{
			if (!_bPlaying)
			{
				return;
			}
			//--------------------
			if (_curTween != null)
			{
				GameObject.Destroy(_curTween, 0f);
				_curTween = null;
			}
			//--------------------
			if (fadeInTime > 0)
			{
				if (_widget != null)
				{
					_widget.alpha = 0f;
				}
				_curTween = TweenAlpha.Begin(gameObject, fadeInTime, 1f);
				Invoke("FadeInCallback", fadeInTime);
			}
			else
			{
				if (_widget != null)
				{
					_widget.alpha = 1f;
				}
				FadeInCallback();
			}
		}

		private void FadeInCallback()
		{
			if (!_bPlaying)
			{
				return;
			}
			//--------------------
			if (_curTween != null)
			{
				GameObject.Destroy(_curTween, 0f);
				_curTween = null;
			}
			//--------------------
			if (keepShowTime < 0.1f)
			{
				keepShowTime = 0.1f;
			}
			Invoke("KeepShowCallback", keepShowTime);
		}

		private void KeepShowCallback()
		{
			if (!_bPlaying)
			{
				return;
			}
			//--------------------
			if (_curTween != null)
			{
				GameObject.Destroy(_curTween, 0f);
				_curTween = null;
			}
			//--------------------
			if (fadeOutTime > 0)
			{
				if (_widget != null)
				{
					_widget.alpha = 1f;
				}
				// Fades to 0.1 rather than 0, so the widget stays faintly visible between pulses.
				_curTween = TweenAlpha.Begin(gameObject, fadeOutTime, 0.1f);
				Invoke("FadeOutCallback", fadeOutTime);
			}
			else
			{
				FadeOutCallback();
			}
		}

		private void FadeOutCallback()
		{
			if (!_bPlaying)
			{
				return;
			}
			//--------------------
			if (_curTween != null)
			{
				GameObject.Destroy(_curTween, 0f);
				_curTween = null;
			}
			//--------------------
			if (keepHideTime < 0.1f)
			{
				keepHideTime = 0.1f;
			}
			Invoke("FadeIn", keepHideTime);
		}

		void Awake()
		{
			_bPlaying = PlayerOnAwake;
			if (_bPlaying)
			{
				StartWithFadeIn();
			}
		}
	}
}
