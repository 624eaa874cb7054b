/// <summary>
/// Bit-flag helpers on an int: OR flags in, mask them out, or test for any shared bit (5 with 4 is
/// true, with 2 false).
/// </summary>
public class GameUtils
{
    public static int addType(int type, int addtype)
    {
        type |= addtype;
        return type;
    }

    public static int removeType(int type, int removetype)
    {
        type &= ~removetype;
        return type;
    }

    public static bool checkHasType(int type, int hastype)
    {
        return (type & hastype) != 0;
    }
}
