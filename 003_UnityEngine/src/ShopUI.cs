/*
 * Shop screen that shows the player's money and gold and fills a scroll view with one ShopItemView
 * for each purchasable item from ShopStoreGameConfig. Clicking an item checks the local money
 * balance before sending a buy request for one unit. The server's buy answer shows a success or
 * failure tip. Player-data update events refresh the balance texts. The top bar's back button
 * returns to the main page group.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Network.Message;

public class ShopUI : UIBase 
{

    TopBarUI topBarUI;
	private Transform NumText;
    private Transform Content;
    private Transform MyItemNumText;

    public ShopUI()
	{
	}

	public override void OnAwake()
	{
        NumText = LayerFront.Find("NumText");
        MyItemNumText = LayerFront.Find("MyItemNumText");
        Content = LayerFront.Find("Scroll View/Viewport/Content");
	}

	protected override void InitUI()
    {
        // Appending string.Empty turns the numeric money value into text before localization.
        NumText.SetText(L10N.Localize(GameManager.Instance.DataPool.localPlayerInfo.money + string.Empty));
        // Gold goes through StringManager's display formatter with a second argument of 0, unlike
        // money, which is printed raw.
        MyItemNumText.SetText(L10N.Localize(StringManager.Instance.GetgoldShowStr(GameManager.Instance.DataPool.localPlayerInfo.gold,0) + string.Empty)
            ); 
        RefreshTheShopItems(ConfigManager.Get<ShopStoreGameConfig>().ShopItemInfoList);
    }

    protected override void OnAddListener()
    {

        PlayerHandler.Event_UPDATE_PLAYER_DATA += RefreshPlayerMoneyShow;
        PlayerHandler.Event_BUY_GOODS_ANSWER += ShowBuyAnswer;
        // topBarUI is set only in Show's nested callback, so this subscription needs that callback
        // to have run already.
        topBarUI.OnClickBtnBack += OnClickExitButn;
    }

    protected override void OnRemoveListener()
    {
        PlayerHandler.Event_UPDATE_PLAYER_DATA -= RefreshPlayerMoneyShow;
        topBarUI.OnClickBtnBack -= OnClickExitButn;
        PlayerHandler.Event_BUY_GOODS_ANSWER -= ShowBuyAnswer;
    }

    void RefreshPlayerMoneyShow()
    {
        NumText.SetText(L10N.Localize(GameManager.Instance.DataPool.localPlayerInfo.money + string.Empty));
        MyItemNumText.SetText(L10N.Localize(StringManager.Instance.GetgoldShowStr(GameManager.Instance.DataPool.localPlayerInfo.gold,0) + string.Empty));
    }

    void ShowBuyAnswer(BuyGoodsAnswer answer)
    {
        // Result 0 counts as success, and any other value gives the failure tip; these texts are
        // not passed through L10N.
        TipsUI.Show(answer.result == 0, answer.result == 0 ? "购买成功！" : "购买失败！");
    }

    public void RefreshTheShopItems(List<ShopItemInfo> items)
    {
        // Items with OpenBuy false are skipped. Existing children of Content are not removed, so
        // each call adds to the rows already there.
        List<ShopItemInfo> openItems = items.FindAll(x => { return x.OpenBuy; });
        for (int i = 0; i < openItems.Count; i++)
        {
            GameObject item = GameObject.Instantiate(ResourceMgr.Load<GameObject>("HHMJ/ShopItemView"));
            item.GetOrAdd<ShopItemView>();
            item.GetOrAdd<ShopItemView>().SetInfo(openItems[i]);
            item.transform.SetParent(Content);
            item.transform.localScale = Vector3.one;
            // Resetting scale and position after SetParent keeps the prefab from carrying over any
            // offset or scale; placement is left to the content layout.
            item.transform.localPosition = Vector3.zero;
            // Removing the handler before adding it keeps the view at a single subscription even
            // if this code runs again on it.
            item.GetOrAdd<ShopItemView>().onClick -= OnShopItemClicked;
            item.GetOrAdd<ShopItemView>().onClick += OnShopItemClicked;
        }
    }

    void OnShopItemClicked(ShopItemView itemView)
    {
        // Only a local check against cached money; with money 10 and a price of 12 the tip shows
        // and no request is sent. The server answer gives the final result.
        if (GameManager.Instance.DataPool.localPlayerInfo.money >= itemView.Info.Price)
        {
            PlayerRequest.BuyGoodsRequest(GameManager.Instance.NetworkManager, itemView.Info.Code, 1);
        }
        else
        {
            TipsUI.Show(false, L10N.Localize("你的钻石不足！"));
        }

    }

    void OnClickExitButn()
    {
        MainPageGroupUI.Show(null, false);
    }

    static internal void Show()
    {
        GUIManager.Instance.LoadUI<ShopUI>("ShopUI",
          (ui) =>
          {
              GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI", delegate(TopBarUI topui)
              {
                  ui.topBarUI = topui;
                  ui.topBarUI.SetTitleInfo(L10N.Localize("商 城"));
              });
          });
    }
}
