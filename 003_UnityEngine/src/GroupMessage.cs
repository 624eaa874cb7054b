/*
 * Plain public fields for one group message, with no behaviour and only the type defaults.
 */
using UnityEngine;

public class GroupMessage {
    public uint userId;
    public string nickname;
    public string messageBody;
    public string ext1;
    public int channel;
    public string wildcard;
    public uint messageType;
    public uint voiceDuration;
    public string attach;
}
