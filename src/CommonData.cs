/*
 * Tracks which function-tip ids the server has flagged. The constructor subscribes to the tip
 * message, whose handler adds each new id only once. Callers can then check or remove a tip by its
 * FuncTipType.
 */
using System.Collections.Generic;
using Utils;
using network.protobuf;
using network;

public class CommonData : IGameData
{
    private List<uint> _funcTipList = new List<uint>();

    public CommonData()
    {
        _funcTipList = new List<uint>();

        MsgCallManager.AddCallback(ProtoID.SC_COMMON_FUNCTION_TIP, OnUpdateFuncTip);
    }

    private void OnUpdateFuncTip(object proto)
    {
        sc_common_function_tip pro = proto as sc_common_function_tip;
        // Ids already in the list are skipped, so each id appears at most once.
        foreach (var id in pro.id_list)
        {
            int temp = _funcTipList.FindIndex(t => t == id);
            if (temp < 0)
            {
                _funcTipList.Add(id);
            }
        }
    }

    /// <summary>
    /// 是否有功能提示
    /// </summary>
    public bool GetFuncTip(FuncTipType type)
    {
        int index = _funcTipList.FindIndex(t => t == (int)type);
        if (index >= 0)
        {
            return true;
        }
        return false;
    }

    public void RemoveFuncTip(FuncTipType type)
    {
        // Because ids are never duplicated, removing the first match clears the tip entirely.
        int index = _funcTipList.FindIndex(t => t == (int)type);
        if (index >= 0)
        {
            _funcTipList.RemoveAt(index);
        }
    }

    public void ClearData()
    {
        _funcTipList.Clear();
    }
}
