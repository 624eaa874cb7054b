using System;

/// <summary>
/// Mahjong activities, one bit each. MJActivityNotify.activity is a mask of the activities the
/// named player may do now (tested with GameUtils.checkHasType); MJClientActivityNotify.activity
/// and MJHurtVo.action name the single activity that happened.
/// </summary>
[Flags]
public enum MJActivityType
{
    None = 0,
    Pass = 1 << 0,
    Peng = 1 << 1,
    MingGang = 1 << 2,
    AnGang = 1 << 3,
    BaGang = 1 << 4,
    Hu = 1 << 5,
    ZiMo = 1 << 6,
    TianHu = 1 << 7,
    DiHu = 1 << 8,
    GangShangHua = 1 << 9,
    GangShangPao = 1 << 10,
    QiangGangHu = 1 << 11,
    HaiDiLao = 1 << 12,
    HaiDiPao = 1 << 13,
    /// <summary>
    /// A player draws a tile.
    /// </summary>
    GetCard = 1 << 26,
    /// <summary>
    /// A player plays a tile; offered alone (134217728) it is the "play a tile" turn.
    /// </summary>
    OutCard = 1 << 27,
    /// <summary>
    /// The kong offer: the candidate tiles come in gangCardList and the claim sends the chosen
    /// one; the notify that follows names the kind (MingGang, AnGang or BaGang).
    /// </summary>
    Gang = AnGang,
    /// <summary>
    /// The bits that hand the named player his turn, so that he may play a tile.
    /// </summary>
    ACTIVITY_TYPE_HU = OutCard,
}
