/// <summary>
/// Where a meld's claimed tile came from, as MJRoomState.getXDPoint gives it: the seat offset of
/// the tile's player from the melding player.
/// </summary>
public enum PengGangEnum
{
    nomal = 0,
    xiajia = 1,
    duijia = 2,
    shangjia = 3,
}
