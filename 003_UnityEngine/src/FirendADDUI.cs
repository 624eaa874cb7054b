/*
 * Screen for finding a player by name so they can be added as a friend. The search button sends a
 * name lookup, and the PlayerHandler.Event_FIND_ROLE_BY_NAME_ANSWER answer is shown as a one-row
 * list whose ItemView is put in add-friend mode. Show loads the screen and sets the top bar title
 * to the localized form of the text passed in.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using NIM.User;

public class FirendADDUI : UIBase
{

    TopBarUI topBarUI;
    Button SearchButton;
    InputField SSInputField;


    ListView searchList;
    public override void OnAwake()
    {
        searchList = LayerFront.Find("Comp_Scroll/Comp_grid"). GetComponent<ListView>();
        SearchButton = LayerFront.Find("SearchButton").GetComponent<Button>();
        SSInputField = LayerFront.Find("SSInputField"). GetComponent<InputField>();
    }


    protected override void OnAddListener()
    {
        topBarUI.OnClickBtnBack += OnClickExitButn;

        SearchButton.onClick.AddListener(OnClickSearchButton);
        PlayerHandler.Event_FIND_ROLE_BY_NAME_ANSWER += ShowFindByNameRusult;
    }

    protected override void InitUI()
    {

    }
    protected override void OnRemoveListener()
    {
        topBarUI.OnClickBtnBack -= OnClickExitButn;
        SearchButton.onClick.RemoveListener(OnClickSearchButton);
        PlayerHandler.Event_FIND_ROLE_BY_NAME_ANSWER -= ShowFindByNameRusult;
    }


    private void ShowFindByNameRusult(UserNameCard user)
    {
        List<UserNameCard> results = new List<UserNameCard>();
        // Each answer carries one UserNameCard, so every search replaces the list with a single
        // row.
        results.Add(user);
        searchList.InitListView(results, OnInitSearchView);
    }
  
   
    private void OnInitSearchView(GameObject go, object info)
    {
        go.GetOrAdd<EmptyGraphic>();
        ItemView itemview = go.GetOrAdd<ItemView>();
        itemview.SetSearchInfo(info as UserNameCard);       
        // Switches the row to its add-friend variant after its search info is set.
        itemview.SetIsAddFriend(true);
    }


    void OnClickSearchButton()
    {
        // Blank input sends no request.
        if (SSInputField.text != string.Empty)
        {
            PlayerRequest.FindRoleByNameRequest(GameManager.Instance.NetworkManager, SSInputField.text);
        }
    }

    void OnClickExitButn()
    {
        // Back returns to the main group page with true as the second argument; CreateGroupUI
        // passes false there.
        MainPageGroupUI.Show(null, true);
    }


    internal static void Show(string str)
    {
        GUIManager.Instance.LoadUI<FirendADDUI>("FirendADDUI", ui =>
        {
            GUIManager.Instance.ShowChildUI<TopBarUI>("TopBarUI",
                topui =>
                {
                    ui.topBarUI = topui;
                    ui.topBarUI.SetTitleInfo(L10N.Localize(str));

                });
        });
    }
}
