using System.Collections.Generic;

/// <summary>
/// The user's friends by the friend tab the server sent them for: best friends, SNS friends and
/// the others.
/// </summary>
public class UserFriends
{
    private Dictionary<E_FRIENDTAB, List<ReadPacket.SC_USERFRIEND.friendTuple>> mFriendMap = new Dictionary<E_FRIENDTAB, List<ReadPacket.SC_USERFRIEND.friendTuple>>();

    public void SetFriendList(E_FRIENDTAB friendTab, List<ReadPacket.SC_USERFRIEND.friendTuple> friendList)
    {
        mFriendMap[friendTab] = friendList;
    }

    List<ReadPacket.SC_USERFRIEND.friendTuple> GetFriendList(E_FRIENDTAB friendTab)
    {
        return mFriendMap.GetVal(friendTab) ?? new List<ReadPacket.SC_USERFRIEND.friendTuple>();
    }

    // The best friends whose last cleared tower floor is this one.
    public List<ReadPacket.SC_USERFRIEND.friendTuple> GetBestFriendsClearedLastTowerId(int towerId)
    {
        return GetFriendList(E_FRIENDTAB.ETAB_MYBESTFRIEND).FindAll(friend => friend.clearedLastTowerId == towerId);
    }

    public bool IsBestFriend(long userUniqueKey)
    {
        return GetFriendList(E_FRIENDTAB.ETAB_MYBESTFRIEND).Exists(friend => friend.userUniqueKey == userUniqueKey);
    }

    // The SNS friend with this game nickname, null if none.
    public ReadPacket.SC_USERFRIEND.friendTuple GetSnsFriendByFriendNickname(string friendName)
    {
        return GetFriendList(E_FRIENDTAB.ETAB_MYSNSFRIEND).Find(friend => friend.friendName == friendName);
    }
}
