/*
 * Serializable data for a room's settings and for one member. MemberInfo.Create copies a local
 * player's uid, name and portrait together with a data type given by the caller, and returns the
 * object as JSON.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class RoomInfo {

    public int roomId;//房间id
    public int gameType;//玩法类型
    public int gameSubType;//玩法子类型
    public int basescore;//房费/底分
    public int maxplayer;//支持人数
    public List<int> playType;//玩法

}

[System.Serializable]
public class MemberInfo {

    public int uid;//p点id
    public string Name;//昵称
    public string portrait;//头像
    public int dataType;//数据类型，1：增加，2：删除，3：更新

	public static string Create(Network.Message.LocalPlayerInfo playerInfo,int type)
	{
		MemberInfo memberInfo = new MemberInfo ();
		memberInfo.uid = playerInfo.uid;
		memberInfo.Name = playerInfo.name;
		memberInfo.portrait = playerInfo.portrait;
		memberInfo.dataType = type;
		// JsonUtility writes the public fields under their field names, such as Name and portrait.
		return JsonUtility.ToJson (memberInfo);
	}
}
