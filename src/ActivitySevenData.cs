/*
 * Holds activity state parsed from server JSON: a list of activity ids and a seven-day reward list
 * with a daily claim flag. SetInitSeven fills the reward list and, while the sign index is still
 * -1, sets it to the first unclaimed entry, or to the last entry when all are claimed.
 * SetActivitySevenSign then marks that entry claimed, so it needs SetInitSeven to have run on a
 * non-empty list first. ClearData resets everything.
 */
using System.Collections.Generic;
using System.Text;
using LitJson;

public class ActivityData:IGameData
{
	private List<int> _activtyList = new List<int>();
	public List<int> ActivityList
	{
		get{ return _activtyList;}
	}

	/// <summary>
	/// TodayGet is true for any positive value, so the server's lq count reads as a yes/no flag.
	/// </summary>
	private int _todayGet = 0;
	public bool TodayGet{
		get{ return _todayGet>0;}
	}
	/// <summary>
	/// -1 means no entry is chosen yet; only ClearData sets it back, so a second SetInitSeven
	/// without ClearData keeps the earlier index.
	/// </summary>
	private int signIndex = -1;

	private List<ActivitySevenTimeData> _sevenList = new List<ActivitySevenTimeData>();
	public List<ActivitySevenTimeData> SevenList
	{
		get{return _sevenList;}
	}


	public ActivityData()
	{
	}

	public void ClearData()
	{
		_todayGet = 0;
		signIndex = -1;
		_sevenList.Clear();
		_activtyList.Clear();
	}

	public void SetInitSeven(JsonData list,int lq){
		// The claim flag is stored before the null check, so it updates even when no list is sent.
		_todayGet = lq;
		if (list == null)
			return;
		_sevenList.Clear();
		for (int i = 0; i < list.Count; i++) 
		{
			var _item = list[i];
			ActivitySevenTimeData _temp = new ActivitySevenTimeData();
			_temp.Id = HttpUtil.GetString(_item, "item_id");
			
			_temp.num = HttpUtil.GetInt(_item, "num");
			
			_temp.lq = HttpUtil.GetInt(_item,"lq");
			// Example: lq values 1, 1, 0, 0 give signIndex 2.
			if(signIndex == -1 && !_temp.IsGet())
				signIndex = i;
			_sevenList.Add(_temp);
		}

		// When every entry is claimed, e.g. 1, 1, 1, the loop finds none, so the index falls to
		// the last entry, 2.
		if(signIndex==-1 && _sevenList.Count > 0 && _sevenList[_sevenList.Count-1].IsGet())
				signIndex = _sevenList.Count-1;
	}

	public void SetSevenDayGet(int lq){
		_todayGet = lq;
	}

	public void SevenDayHaveGetted(){
		_todayGet = 1;
	}

	public void SetActivitySevenSign()
	{
		// Throws if signIndex is still -1.
		_sevenList[signIndex].lq = 1;
	}
	public void SetList(JsonData list)
	{
		if (list == null)
			return;
		_activtyList.Clear();
		for (int i = 0; i < list.Count; ++i) {
			// Each element is turned to text and parsed, so a non-numeric element makes int.Parse
			// throw.
			_activtyList.Add(int.Parse(list[i].ToString()));
		}
	}
}


public class ActivitySevenTimeData{
	public string Id = string.Empty;
	public int num = 0;
	public int lq = 0;
	public int parse = 0;
	public ActivitySevenTimeData(){

	}
	public bool IsGet(){
		// Any lq above zero counts as claimed.
		return lq>0;
	}
}
