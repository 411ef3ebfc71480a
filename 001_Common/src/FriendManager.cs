/*
 * Converts protocol friend and friend-request records into display objects and keeps them in
 * sorted lists. The static Set methods clear the target list, convert each incoming entry with the
 * matching conversion method, then sort using the types' CompareTo. Friends sort online first and
 * then by wins descending, and requests sort newest first. DeleteApplyFriendData drops a request
 * by its id.
 */
using System;
using System.Collections.Generic;
using protocol.v2;

/// <summary>
/// 好友管理类
/// </summary>
public class FriendManager
{
    public List<FriendData> friendDataList = new List<FriendData>();

    public List<ApplyFriendData> applyFriendDataList = new List<ApplyFriendData>();
    /// <summary>
    /// Removes only the first request whose id matches; an unknown id leaves the list unchanged.
    /// </summary>
    public static void DeleteApplyFriendData(List<ApplyFriendData> tempApplyFriendDataList, string id)
    {
        ApplyFriendData findApplyFriend = tempApplyFriendDataList.Find(delegate(ApplyFriendData info) { return info.id == id; });
        if (findApplyFriend != null)
        {
            tempApplyFriendDataList.Remove(findApplyFriend);
        }
    }
    /// <summary>
    /// 设置好友List
    /// </summary>
    /// <param name="_friendDataList">需要被设置的List</param>
    /// <param name="friendInfoList">用于设置的好友信息</param>
    public static void SetFriendDataList(List<FriendData> _friendDataList, List<protocol.v2.FriendInfo> friendInfoList)
    {
        // The whole contents are replaced, so an empty friendInfoList leaves an empty list.
        _friendDataList.Clear();
        for (int i = 0; i < friendInfoList.Count; i++)
        {
            FriendData friendData = new FriendData();
            friendData = FriendInfoToFriendData(friendInfoList[i]);
            _friendDataList.Add(friendData);
        }
        // Example: A online with 10 wins, B online with 20 wins and C offline with 50 wins sort to
        // B, A, C. List.Sort is not stable, so equal entries may change order between calls.
        _friendDataList.Sort();
    }
    /// <summary>
    /// 好友请求list
    /// </summary>
    public static void SetApplyFriendDataList(List<ApplyFriendData> _ApplyFriendDataList, List<protocol.v2.ApplyFriendInfo> applyFriendInfoList)
    {
        _ApplyFriendDataList.Clear();
        for (int i = 0; i < applyFriendInfoList.Count; i++)
        {
            ApplyFriendData applyFriendData = new ApplyFriendData();
            applyFriendData = ApplyFriendInfoToApplyFriendData(applyFriendInfoList[i]);
            _ApplyFriendDataList.Add(applyFriendData);
        }
        // Sorted newest first by time, through ApplyFriendData.CompareTo.
        _ApplyFriendDataList.Sort();
    }
    /// <summary>
    /// 好友信息转换FriendData
    /// </summary>
    /// <param name="friendInfo">好友信息</param>
    public static FriendData FriendInfoToFriendData(FriendInfo friendInfo)
    {
        return new FriendData()
        {
            name=friendInfo.name,
            photoSize=friendInfo.photoSize,
            online=friendInfo.online,
            roomId = friendInfo.roomId,
            uid = friendInfo.uid,
            wins = friendInfo.wins,
            equips=friendInfo.equips,
            vipLevel=friendInfo.vipLevel,
            seasonScore=friendInfo.seasonScore,
        };
    }

    /// <summary>
    /// 好友请求信息转换ApplyFriendData
    /// </summary>
    /// <param name="applyFriendInfo">好友请求信息</param>
    public static ApplyFriendData ApplyFriendInfoToApplyFriendData(ApplyFriendInfo applyFriendInfo)
    {
        // time is carried over because the request list is sorted on it.
        return new ApplyFriendData()
        {
            id = applyFriendInfo.id,
            name = applyFriendInfo.name,
            photoSize = applyFriendInfo.photoSize,
            uid = applyFriendInfo.uid,
            wins = applyFriendInfo.wins,
            time = applyFriendInfo.time,
            equips=applyFriendInfo.equips,
            vipLevel=applyFriendInfo.vipLevel,
            seasonScore=applyFriendInfo.seasonScore,
        };
    }
}

/// <summary>
/// 显示用的好友数据结构
/// </summary>
public class FriendData:IComparable<FriendData>
{
   

    public string name { get; set; }
    public int photoSize { get; set; }
    public bool online { get; set; }
    public int roomId { get; set; }
    public int uid { get; set; }
    public int wins { get; set; }
	public protocol.v2.EquipInfo equips = new protocol.v2.EquipInfo();
    public int vipLevel { get; set; }
    public int seasonScore { get; set; }
    /// <summary>
    /// Online friends precede offline ones; within the same online status, more wins come first,
    /// and equal wins compare as 0.
    /// </summary>
    public int CompareTo(FriendData other)
    {
        int _c = 0;
        if (online == other.online)
        {
            if (this.wins > other.wins)
                return -1;
            else if (this.wins < other.wins)
                return 1;
        }
        else
        {
            if (online)
                return -1;
            else
                return 1;
        }
        return _c;
    }
}

/// <summary>
/// 好友请求
/// </summary>
public class ApplyFriendData : IComparable<ApplyFriendData>
{
    public string id { get; set; }

    public string name { get; set; }
    public int photoSize { get; set; }
    public int uid { get; set; }
    public int wins { get; set; }
    public long time { get; set; }
	public protocol.v2.EquipInfo equips = new protocol.v2.EquipInfo();
    public int vipLevel { get; set; }
    public int seasonScore { get; set; }

    /// <summary>
    /// Descending by time: a larger time sorts earlier, and equal times compare as 0.
    /// </summary>
    public int CompareTo(ApplyFriendData other)
    {
        int _c = 0;
        if (time > other.time)
            return -1;
        else if (time < other.time)
            return 1;
        return _c;
    }
}
