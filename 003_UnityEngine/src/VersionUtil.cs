public class VersionUtil
{
    public enum Status
    {
        NeedForceUpdate,
        NeedUpdate,
        Match,
        Invalid
    }

    /// <summary>
    /// Exact equality wins first, so the force flag is ignored when the versions match. Parts are
    /// compared as strings, so "1.2.03" versus "1.2.3" gives NeedUpdate.
    /// </summary>
    public static Status Check(string clientVer, string serverVer, bool needForce)
    {
        if (clientVer == serverVer)
            return Status.Match;
        var clientSplitString = clientVer.Split('.');
        var serverSplitString = serverVer.Split('.');
        try
        {
            // Fewer than three dot-separated parts throw here and give Invalid. Parts after the
            // third are ignored.
            string c1 = clientSplitString[0];
            string c2 = clientSplitString[1];
            string c3 = clientSplitString[2];

            string s1 = serverSplitString[0];
            string s2 = serverSplitString[1];
            string s3 = serverSplitString[2];
            // For example, client "1.2.3" against server "1.3.0" gives NeedForceUpdate, and
            // against "1.2.4" gives NeedUpdate.
            if ((c1 != s1) || (c2 != s2) || needForce)
                return Status.NeedForceUpdate;
            if (c3 != s3)
                return Status.NeedUpdate;
            return Status.Match;
        }
        catch (System.Exception e)
        {
            return Status.Invalid;
        }
    }
}
