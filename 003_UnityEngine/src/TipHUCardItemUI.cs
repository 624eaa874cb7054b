/*
 * One tile entry in a hint list, showing a tile texture and a remaining-count label.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TipHUCardItemUI : MonoBehaviour {

    public RawImage mahjongImage;
    public Text surplusNum;

    void Start() {

    }


    public void SetMahjongImage(Texture2D texture)
    {
        mahjongImage.texture = texture;
    }

    public void SetSurplusNum(int Num)
    {
        // Negative counts show as 0. Zero is shown in red and anything else in green, so -2 gives
        // "0张" in red.
        if (Num < 0)
            Num = 0;
        surplusNum.text = Num + "张";
        if (Num==0)
        {
            surplusNum.color = Color.red;
        }
        else
        {
            surplusNum.color = Color.green;
        }
    }

    void Update() {
    }
}
