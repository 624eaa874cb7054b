/// <summary>
/// Compares dotted version strings as text, part by part. Identical strings match. A different
/// major or minor part, or needForce, requires a forced update, and a different patch part alone a
/// normal one. Fewer than three parts throws and gives Invalid. Examples: "1.2.3" against "1.2.4"
/// gives NeedUpdate, and "1.2" against "1.3.0" gives Invalid.
/// </summary>
public class VersionUtil
{
    public enum Status
    {
        NeedForceUpdate,
        NeedUpdate,
        Match,
        Invalid
    }

    public static Status Check(string clientVer, string serverVer, bool needForce)
    {
        if (clientVer == serverVer)
            return Status.Match;
        var clientParts = clientVer.Split('.');
        var serverParts = serverVer.Split('.');
        try
        {
            string clientMajor = clientParts[0];
            string clientMinor = clientParts[1];
            string clientPatch = clientParts[2];

            string serverMajor = serverParts[0];
            string serverMinor = serverParts[1];
            string serverPatch = serverParts[2];
            if ((clientMajor != serverMajor) || (clientMinor != serverMinor) || needForce)
                return Status.NeedForceUpdate;
            if (clientPatch != serverPatch)
                return Status.NeedUpdate;
            return Status.Match;
        }
        catch (System.Exception e)
        {
            return Status.Invalid;
        }
    }
}
