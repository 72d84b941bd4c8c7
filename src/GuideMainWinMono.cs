/*
 * Runs one guide dialog window. On wake it links to the controller, wires the text box and the
 * full-screen container to click handlers, and starts the guide. If the controller holds a dialog
 * key, each click shrinks the text box; 0.2 seconds later UpdateWin shows that key's text and
 * moves the key on to its next_key, and the guide ends when the key reaches 0. With no key, the
 * container collider is switched off and the next mouse press ends the guide. Ending destroys the
 * window and reports the guide ID to GuideMgr.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 引导界面的表现层
/// </summary>
public class GuideMainWinMono : BaseMono
{
    private const string _container = "Container";
    private GuideMainWinController _controller;
    private GameObject _clickBtn;
    private UILabel _content;
    private List<GameObject> _effectList = new List<GameObject>();
    private bool _isOverGuide = false;
    /// <summary>
    /// Set once no dialog remains. From then on, clicks no longer advance the dialog, and Update
    /// ends the guide on a mouse press.
    /// </summary>
    private bool _isWaitingOver = false;

    protected override void ReplaceAwake()
    {
        // findObject must run first, because StartGuide reads the controller it fetches.
        findObject();
        StartGuide();
    }

    public void StartGuide()
    {
        delayShowEffect();
        if (_controller.StartDialogKey != 0)
        {
            // Passing null steps into the dialog as a click would, so the first line appears
            // without user input.
            OnClickDialogCall(null);
        }
        else
        {
            _isWaitingOver = true;
            // With the collider off, container clicks no longer reach OnOverClickCall; Update
            // reads the press instead.
            FindGameObject(_container).GetComponent<BoxCollider>().enabled = false;
        }
    }

    private void delayShowEffect()
    {
        // A FuncPath of "0" means the guide shows no pointer.
        if (_controller.FuncPath != null && !_controller.FuncPath.Equals("0"))
        {
            // Clearing first keeps a single pointer when StartGuide runs again.
            RemoveEffect();
            Transform goObj = GameFightMgr.GetTransformInWorld(_controller.FuncPath);
            if (goObj != null)
            {
                _effectList.Add(GameFightMgr.GetGuideFinger(goObj));
            }
            else
            {
                Debug.LogError("Not Found Func Target:" + _controller.GuideID + " -> " + _controller.FuncPath);
            }
        }
    }

    private void findObject()
    {
        _controller = (GuideMainWinController)UI.Controller.UIManager.GetControler("GuideMainWin");
        //添加需要 callback 的按钮
        _content = this.FindComponent<UILabel>(_container + "/Sprite/Label");
        _clickBtn = FindGameObject(_container+"/Sprite");
        FindGameObject(_container).GetComponent<BoxCollider>().enabled = true;
        UIEventListener.Get(_clickBtn).onClick = OnClickDialogCall;
        UIEventListener.Get(FindGameObject(_container)).onClick = OnOverClickCall;
    }

    public void OnOverClickCall(GameObject sender)
    {
        // Closes only once the guide has ended and no dialog key remains; otherwise a container
        // click acts like a text-box click.
        if (_isOverGuide && _controller.StartDialogKey == 0)
        {
            _controller.GoBack();
        }
        else
        {
            OnClickDialogCall(null);
        }
    }

    public void SetGuideIsOver()
    {
        // A GuideID of 0 means there is no guide to finish, so nothing happens. Otherwise the
        // window is destroyed before GuideMgr.OverGuide saves progress and schedules the next
        // guide.
        if (_controller.GuideID != 0)
        {            
            _controller.GoBack();
            GameFightMgr.GetGuideMgr().OverGuide(_controller.GuideID);
        }
    }

    public void OnClickDialogCall(GameObject sender)
    {
        // Ignores clicks during the 0.2 second wait for UpdateWin, so fast clicks cannot skip a
        // line.
        if (_isWaitingOver || IsInvoking("UpdateWin"))
        {
            return;
        }
        //未播放完，立刻播完本段对话
        if (_content.GetComponent<TypewriterEffect>().isActive)
        {
            // A click while the text is still typing shows the full line at once; only a click
            // after that advances.
            _content.GetComponent<TypewriterEffect>().Finish();
        }
        else
        {
            //播放完，弹出下一段对话，第一句作为立即执行
            Hashtable hashTableParams = new Hashtable();
            hashTableParams.Clear();
            hashTableParams.Add("islocal", true);
            hashTableParams.Add("scale", new Vector3(0.2f, 0.2f, 0.2f));
            hashTableParams.Add("easetype", iTween.EaseType.easeInOutExpo);
            hashTableParams.Add("time", 0.15f);
            // Shrinks the box over 0.15 seconds, hides it at 0.1 seconds, and brings in the next
            // line at 0.2 seconds, after the shrink has ended.
            iTween.ScaleTo(_clickBtn, hashTableParams);
            Invoke("delayHideLayer", 0.1f);
            DelayShowWin();
        }
		
	
    }

    private void delayHideLayer()
    {
        _clickBtn.SetActive(false);
    }

    public void DelayShowWin()
    {
        Invoke("UpdateWin", 0.2f);
    }

    public void UpdateWin()
    {
        if (_controller.StartDialogKey != 0)
        {
            _clickBtn.SetActive(true);
			//独占一帧 与上面方法的设置不同步：修改 缩放小
			_clickBtn.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
			Hashtable hashTableParams = new Hashtable();
			hashTableParams.Clear();
			hashTableParams.Add("islocal", true);
			hashTableParams.Add("scale", new Vector3(1, 1, 1));
			hashTableParams.Add("easetype", iTween.EaseType.easeInOutExpo);
			hashTableParams.Add("time", 0.15f);
			iTween.ScaleTo(_clickBtn, hashTableParams);
            TalkingBaseConfigItem data = Utils.Singleton<ConfigDataMgr>.getInstance().TalkingBaseCfg.GetDataByKey(_controller.StartDialogKey);
            if (data != null)
            {
                _content.text = data.character;
                _content.GetComponent<TypewriterEffect>().ResetToBeginning();
                // Advances the key, so a dialog runs as a chain of next_key values until one is 0.
                _controller.StartDialogKey = data.next_key;
            }
            else
            {
                // An unknown key closes the window without reporting the guide as finished.
                _controller.GoBack();
            }
        }
        else
        {
            _isWaitingOver = true;
            delayEndGuide();
        }

    }

    // Update is called once per frame  
    void Update()
    {
        if (_isWaitingOver && Input.GetMouseButtonDown(0))
        {
            delayEndGuide();
        }
    }

    private void delayEndGuide()
    {
        _isOverGuide = true;
        SetGuideIsOver();
    }

    public void DestoryCallBack()
    {
        // Restores the collider and the flags that StartGuide and UpdateWin may have changed, and
        // destroys the pointers.
        FindGameObject(_container).GetComponent<BoxCollider>().enabled = true;
        _isOverGuide = false;
        _isWaitingOver = false;
        RemoveEffect();
    }

    public void RemoveEffect()
    {
        for (int i = 0; i < _effectList.Count; i++)
        {
            GameObject item = _effectList[i];
            if (item != null)
            {
                Destroy(item);
            }
        }
        _effectList.Clear();
    }
}
