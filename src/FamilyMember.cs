/// <summary>
/// Job uses the same codes as FamilyData: 1002 leader, 1001 elder, 1000 otherwise. InitMemberList
/// sets Lv for every member, so the 99 default never reaches server lists.
/// </summary>
public class FamilyMember
{
    /// <summary>
    /// 玩家id
    /// </summary>
    public int playerId;

    /// <summary>
    /// 家族排名
    /// </summary>
    public int Rank;
    /// <summary>
    /// 玩家头像
    /// </summary>
    public string Face = string.Empty;
    /// <summary>
    /// 玩家名称
    /// </summary>
    public string Name = string.Empty;
    /// <summary>
    /// 玩家等级
    /// </summary>
    public int Lv = 99;
    /// <summary>
    /// 玩家家族职位
    /// </summary>
    public int Job = 1000;
    /// <summary>
    /// 图标
    /// </summary>
    public int Icon;
    /// <summary>
    /// 贡献
    /// </summary>
    public int Contribute;
    /// <summary>
    /// 魅力
    /// </summary>
    public int Charm;

    /// <summary>
    /// 是否为族长
    /// </summary>
    public bool IsLeader()
    {
        return this.Job == 1002;
    }

    /// <summary>
    /// 是否为长老
    /// </summary>
    public bool IsElder()
    {
        return this.Job == 1001;
    }
}
