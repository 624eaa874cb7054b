/*
 * Shows a battle record answer as a scrolling list. Show loads this child UI and passes the
 * message to BattleWaterHandler, which writes the overall total and then builds one row per hurt
 * entry. Rows come from a GameObjectPool whose template is the Item object that OnAwake finds
 * under the scroll content. Before each refill, the content's current children go back to the
 * pool, so repeated calls reuse rows. The close button destroys the whole UI object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Network.Message;
using DG.Tweening;

public class MJBattleWaterUI : UIBase
{
    private Button btn_close;
    private Transform txt_battleMoney;
    private Transform Image_MoneyType;
    private RectTransform gridGroup;
    private Transform item;
    /// <summary>
    /// Row pool; OnAwake must set its template before BattleWaterHandler calls Get.
    /// </summary>
    private GameObjectPool pool = new GameObjectPool();
    private MJRoomState state;
    public override void OnAwake()
    {
        state = GameManager.Instance.currentState as MJRoomState;
        btn_close = transform.Find("Image_Glass/Button_Close").GetComponent<Button>();
        txt_battleMoney = transform.Find("Image_Glass/Image_Yellow/Text_BattleMoney");
        Image_MoneyType = transform.Find("Image_Glass/Image_Yellow/Image_MoneyType");
        gridGroup = transform.Find("Image_Glass/Image_Yellow/Scroll View/Viewport/Content").GetComponent<RectTransform>();
        item = transform.Find("Image_Glass/Image_Yellow/Scroll View/Viewport/Content/Item");
        pool.SetTemplete(item.gameObject);
    }
    protected override void OnAddListener()
    {
        btn_close.onClick.AddListener(OnClose);
    }
    protected override void OnRemoveListener()
    {
        btn_close.onClick.RemoveListener(OnClose);
    }
    void OnClose()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    internal static void Show(MJBattleRecordAnswer message)
    {
        // BattleWaterHandler depends on the references OnAwake caches, so it is only called from
        // the load callback, with the loaded instance.
        GUIManager.Instance.LoadChildUI<MJBattleWaterUI>("MJBattleWaterUI",
            (ui) =>
            {
                ui.BattleWaterHandler(message);
            }
        );
    }

    void BattleWaterHandler(MJBattleRecordAnswer message)
    {
        List<MJHurtVo> hurtVoList = message.hurtVoList;
        txt_battleMoney.SetText(StringManager.Instance.GetMoneyShowStr(message.countHurt));
        // Returns rows from a previous call to the pool before new ones are taken.
        for (int i = 0; i < gridGroup.childCount; i++)
        {
            pool.Recycle(gridGroup.GetChild(i).gameObject);
        }

        ShowTheMoneyImage();

        for (int i = 0; i < hurtVoList.Count; i++)
        {
            MJHurtVo vo = hurtVoList[i];
            GameObject itemClone = pool.Get();
            itemClone.SetActive(true);
            // Each row is reparented under the content and its scale and position are reset,
            // because a pooled object may keep values from its last use.
            itemClone.transform.SetParent(gridGroup);
            itemClone.transform.localScale = Vector3.one;
            itemClone.transform.localPosition = Vector3.zero;
            Text txt_type = itemClone.transform.Find("Text_Type").GetComponent<Text>();
            Text txt_moneyNum = itemClone.transform.Find("Text_MoneyNum").GetComponent<Text>();
            Text txt_direction = itemClone.transform.Find("Text_Direction").GetComponent<Text>();
            GameObject moneyTypeImage = itemClone.transform.Find("Image_MoneyType").gameObject;
            txt_type.text = StringManager.Instance.GetResultTypeStr((MJActivityType)vo.action);
            txt_moneyNum.text = StringManager.Instance.GetMoneyShowStr(vo.money);
            // A zero or positive amount turns the type text green; a negative one turns it red.
            txt_type.color = vo.money >= 0 ? Color.green : Color.red;
            txt_direction.text = string.Empty;
            // For two uids this builds "A，B，", and TrimEnd then drops the trailing full-width
            // comma to give "A，B"; with no uids the text stays empty.
            for (int j = 0; j < vo.uids.Count; j++)
            {
                txt_direction.text += StringManager.Instance.GetPositionName(vo.uids[j]) + "，";
            }
            txt_direction.text = txt_direction.text.TrimEnd('，');
        }
    }


    private void ShowTheMoneyImage()
    {

    }
}
