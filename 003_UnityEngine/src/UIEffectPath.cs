    /// <summary>
    /// Resource paths for models and effect prefabs; the first three are static fields that can be
    /// reassigned at runtime, while the effect paths are constants.
    /// </summary>
    public class UIEffectPath
    {
		public static string ModelPath = "HHMJ/Model/";
		public static string MahjongPath = "HHMJ/Model/Mahjong/mj";
		public static string EffectPath = "HHMJ/Effect/donghua/";
		public const string dihu = "HHMJ/Effect/effect_dihu";
		public const string gang = "HHMJ/Effect/effect_gang";
		public const string gangshanghua = "HHMJ/Effect/effect_gangshanghua";
		public const string hu = "HHMJ/Effect/effect_hu";
		public const string hujiaozhuanyi = "HHMJ/Effect/effect_hujiaozhuanyi";
		public const string peng = "HHMJ/Effect/effect_peng";
		public const string tianhu = "HHMJ/Effect/effect_tianhu";
      
    }
