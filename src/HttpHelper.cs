/*
 * Sends HTTP requests through Unity's WWW and routes each JSON reply to a callback registered
 * under the request's function name. SendRequest stores the callback, then starts a GET or POST
 * coroutine. Both paths go through sendRequest, which retries a failed request once, parses the
 * reply and passes it to PostResponse. PostResponse shows any "msg", syncs player info and calls
 * the callback. Only one callback is kept per function name.
 */
using UnityEngine;
using System;
using System.Collections;
using LitJson;
using System.Collections.Generic;

public class HttpHelper : MonoBehaviour {

    public delegate void DictDelegate(JsonData data);
    Dictionary<string, DictDelegate> _onResponseCallList = new Dictionary<string, DictDelegate>();
    HttpConfigMgr ConfigMgr = new HttpConfigMgr();

    /// <summary>
    /// Searches the scene for the object named "World" on every call and returns its HttpHelper
    /// component.
    /// </summary>
    public static HttpHelper GetMgr() {
        GameObject obj = GameObject.Find("World");
        return obj.GetComponent<HttpHelper>();
    }

    public void SetGameAddress(string addr, string port)
    {
        ConfigMgr.SetGameAddress(addr, port);
    }

    public void SetServerListAddress()
    {
        ConfigMgr.SetServerListAddress();
    }
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    public void SetResponseCall(string func, DictDelegate callback) {
        // A second request with the same func replaces the earlier callback, so only the latest
        // caller receives the reply.
        if (_onResponseCallList.ContainsKey(func)) {
            _onResponseCallList.Remove(func);
        }
        _onResponseCallList.Add(func, callback);
    }

    public void PostResponse(string func, JsonData data) {
        if (_onResponseCallList.ContainsKey(func)) {
            DictDelegate listener = _onResponseCallList[func];
            // A non-empty "msg" is shown to the player before player info is synced and the
            // callback runs.
            if (!data["msg"].ToString().Equals(string.Empty)) {
                UtilTools.ShowMessage(data["msg"].ToString());
            }

            UtilTools.SynchronousPlayerInfo(data);
            if (listener != null) {
                listener(data);
            }
        }

        // The entry is removed whether or not one was registered, so a registered callback runs at
        // most once.
        _onResponseCallList.Remove(func);
    }

    public void SendRequest(Dictionary<string, string> data, string func, DictDelegate callback, int sendType = -1) {
        
        SetResponseCall(func, callback);
        // With the default -1, null data means GET (0) and any dictionary means POST (1). For
        // example, SendRequest(null, "f", cb) sends a GET. Any explicit value other than 0 posts.
        if (sendType == -1) {
            sendType = data == null ? 0 : 1;
        }
        
        if (sendType == 0) {
            StartCoroutine(SendGetRequest(func));
        } else {
            StartCoroutine(SendPostRequest(data, func));
        }
    }
    
    IEnumerator SendPostRequest(Dictionary<string, string> data, string func) {

        // "sid" is added to the caller's own dictionary, and only if the caller set none and a
        // session exists.
        if (data != null && !data.ContainsKey("sid") && GameDataMgr.PLAYER_DATA.SessionID != null) {
            data.Add("sid", GameDataMgr.PLAYER_DATA.SessionID );
        }
        
        JsonData jsonData = new JsonData();
        if(data != null) {
            foreach(KeyValuePair<string, string> info in data) {
                jsonData[info.Key] = info.Value;
            }
        }

        WWWForm form = new WWWForm();

        // Field "c" carries the JSON text and field "s" carries ConfigMgr's encoding of the same
        // JSON.
        form.AddField("c", jsonData.ToJson());
        form.AddField("s", ConfigMgr.EncodeData(jsonData));

        yield return sendRequest(form, func);
    }

    void sendByForm(WWW www,WWWForm form, string func) {
            if (form == null) {
                www = new WWW(ConfigMgr.RequestAddr(func));
            }
            else {
                www = new WWW(ConfigMgr.RequestAddr(func), form); 
            }
    }

    IEnumerator sendRequest(WWWForm form, string func) {
        WWW www = null;
        if (form == null) {
           www = new WWW(ConfigMgr.RequestAddr(func));
        }
        else {
            www = new WWW(ConfigMgr.RequestAddr(func), form);
        }
        
        yield return www;
        // A failed request is rebuilt with the same address and form and sent once more. If that
        // also fails, the error is only logged, PostResponse is not reached and the callback stays
        // registered.
        if (www.error != null)
        {
            www.Dispose();
            www = null;
            if (form == null)
            {
                www = new WWW(ConfigMgr.RequestAddr(func));
            }
            else
            {
                www = new WWW(ConfigMgr.RequestAddr(func), form);
            }
            yield return www;
        }

        if (www.error != null) {
			Debug.LogError(func+":"+www.error);
        }
        else {
            JsonData jsonObj = JsonMapper.ToObject(www.text);
            if (jsonObj == null) {
                Debug.LogError("jsonObj is null");
                yield break;
            }
            // Exceptions thrown while handling the reply, including in the callback, are caught
            // and logged with the raw reply text and stack trace.
            try {
                PostResponse(func, jsonObj);
            }
            catch(Exception e) {
                Debug.LogError("Http Func(" + func + ") receive -> " + www.text + ", \n error: " + e.StackTrace);
            } 
        }
    }

    IEnumerator SendGetRequest(string func) {
        yield return sendRequest(null, func);
    }
}
