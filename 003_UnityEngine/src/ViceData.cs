/*
 * Holds a time value, an extension flag and two path strings, kept in Strfilepath and Urlfilepath.
 * All four properties are plain read-write pass-throughs to their backing fields with no checks.
 */
using UnityEngine;

public class ViceData  {
    private uint viceTime;

    private string extFlag;

    private string strfilepath;
    private string urlfilepath;

    public string Strfilepath
    {
        get
        {
            return strfilepath;
        }

        set
        {
            strfilepath = value;
        }
    }

    public uint ViceTime
    {
        get
        {
            return viceTime;
        }

        set
        {
            viceTime = value;
        }
    }

    public string Urlfilepath
    {
        get
        {
            return urlfilepath;
        }

        set
        {
            urlfilepath = value;
        }
    }

    public string ExtFlag
    {
        get
        {
            return extFlag;
        }

        set
        {
            extFlag = value;
        }
    }
}
