/*
 * Holds resource path strings for mahjong models and effects. The three base paths are mutable
 * static fields, while the per-action effect paths are compile-time constants.
 */
using UnityEngine;

public class MJGamePath {


    public static string ModelPath = "HHMJ/Model/";
    /// <summary>
    /// Âé½«ÆåÅÆ·¾¾¶
    /// </summary>
    public static string MahjongPath = "HHMJ/Model/Mahjong/mj";
    /// <summary>
    /// Âé½«ÌØÐ§
    /// </summary>
    public static string EffectPath = "HHMJ/Effect/donghua/";
    /// <summary>
    /// Each effect constant is a full path of its own and is not built from EffectPath.
    /// </summary>
    public const string dihu = "HHMJ/Effect/effect_dihu";
    public const string gang = "HHMJ/Effect/effect_gang";
    public const string gangshanghua = "HHMJ/Effect/effect_gangshanghua";
    public const string hu = "HHMJ/Effect/effect_hu";
    public const string hujiaozhuanyi = "HHMJ/Effect/effect_hujiaozhuanyi";
    public const string peng = "HHMJ/Effect/effect_peng";
    public const string tianhu = "HHMJ/Effect/effect_tianhu";
}
