/*
 * Pairs a group's base data with its member list. Both properties store whatever is assigned,
 * including null, and Members stays null until set.
 */
using UnityEngine;
using System.Collections.Generic;
using Network.Message;

public class GroupInfo 
{
    private GroupBaseData baseData;
    private List<GroupMemberData> members;

    public GroupBaseData BaseData
    {
        get
        {
            return baseData;
        }

        set
        {
            baseData = value;
        }
    }

    public List<GroupMemberData> Members
    {
        get
        {
            return members;
        }

        set
        {
            members = value;
        }
    }
}
