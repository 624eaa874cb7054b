/*
 * Searches by the text typed in the input field and shows at most one match. Text longer than six
 * characters is looked up as a team ID in the cached team info on a thread-pool worker. Shorter
 * text is checked against the active friends and then fetched as a user name card. Each result
 * goes back through Loom.QueueOnMainThread before it touches the UI, where it fills the list view
 * with a single item or shows the no-result label. OnAwake finds the widgets, the listener methods
 * add and remove the same handlers, and InitUI hides the label.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Threading;
using NIM.Team;
using System.Collections.Generic;
using NIM.User;
using System.Linq;

public class SearchFriendUI : UIBase
{
    private Button BackButn;
    private Button SearchButn;
    private ListView searchList;
    private Transform NoResultText;
    private InputField SearchIF;
    private NIMTeamInfo groupData;


    private UserNameCard userNameCard;


    public override void OnAwake()
    {
        BackButn = LayerFront.Find("topImage/BackButn").GetComponent<Button>();
        SearchButn = LayerFront.Find("topImage/SearchButn").GetComponent<Button>();
        SearchIF = LayerFront.Find("topImage/SearchIF").GetComponent<InputField>();

        searchList = LayerFront.Find("Comp_Scroll/Comp_grid").GetComponent<ListView>();

        NoResultText = LayerFront.Find("NoResultText");
    }

    protected override void OnAddListener()
    {
        BackButn.onClick.AddListener(OnClickBackButn);
        SearchButn.onClick.AddListener(OnClickSearchButn);
    }

    protected override void OnRemoveListener()
    {
        BackButn.onClick.RemoveListener(OnClickBackButn);
        SearchButn.onClick.RemoveListener(OnClickSearchButn);
    }

    protected override void InitUI()
    {
        NoResultText.SetActive(false);
    }

    private void OnClickSearchButn()
    {
        // An empty field does nothing: no search, and the label stays as it is.
        if (SearchIF.text != string.Empty)
        {
            // Length picks the search type: "1234567" (7 characters) goes to the team lookup,
            // "abc" goes to the friend lookup.
            if (SearchIF.text.Length > 6)
            {
                // The cached lookup runs off the main thread, so both outcomes are posted back
                // through Loom before the UI changes.
                ThreadPool.QueueUserWorkItem(state =>
                {
                    NIMTeamInfo TeamInfo = TeamAPI.QueryCachedTeamInfo(SearchIF.text);

                    if (TeamInfo != null)
                    {
                        Loom.QueueOnMainThread(() => { 
                            ShowSearchTeamRusult(TeamInfo);
                        });
                    }
                    else
                    {
                        Loom.QueueOnMainThread(() => { ShowNoRusult(); });
                    }
                });
            }
            else
            {
                if (NIM.Friend.FriendAPI.IsActiveFriend(SearchIF.text))
                {
                    List<string> accids = new List<string>();
                    accids.Add(SearchIF.text);
                    // If the returned list is null or empty, neither branch runs, so the screen
                    // keeps showing whatever it had before.
                    UserAPI.GetUserNameCard(accids, list =>
                    {
                        if (list != null && list.Count() > 0)
                        {
                            UserNameCard UserInfo = list[0];
                            if (UserInfo != null)
                            {
                                Loom.QueueOnMainThread(() =>
                                {
                                    ShowSearchFriendRusult(UserInfo);
                                });

                            }
                            else
                            {
                                Loom.QueueOnMainThread(() => { ShowNoRusult(); });
                            }
                        }
                    });
                }
                else
                {
                    // The text is not an active friend, so no name card is requested.
                    Loom.QueueOnMainThread(() => { ShowNoRusult(); });
                }
            }
        }

    }

    /// <summary>
    /// Called by the list view for each item, with the object from the list passed to InitListView.
    /// The cast must match the list type used in ShowSearchTeamRusult.
    /// </summary>
    private void OnInitTeamView(GameObject go, object info)
    {
        go.GetOrAdd<EmptyGraphic>();
        var itemView = go.GetOrAdd<ItemView>();
                
        itemView.SetGroupInfo((NIMTeamInfo)info);
    }
    
    private void OnInitFriendView(GameObject go, object info)
    {
        go.GetOrAdd<EmptyGraphic>();
        var itemView = go.GetOrAdd<ItemView>();

        itemView.SetInfo((UserNameCard)info);
    }

    void ShowSearchFriendRusult(UserNameCard user)
    {        
        NoResultText.SetActive(false);
        // A one-element list, so only the single match is shown. OnInitFriendView builds its row.
        searchList.InitListView(new List<UserNameCard> { user }, OnInitFriendView);
    }
    void ShowSearchTeamRusult(NIMTeamInfo team)
    {
        NoResultText.SetActive(false);
        searchList.InitListView(new List<NIMTeamInfo> { team}, OnInitTeamView);
    }
    void ShowNoRusult()
    {
        NoResultText.SetActive(true);
    }

    private void OnClickBackButn()
    {
        // The back button returns to the main group page.
        MainPageGroupUI.Show(null, true);        
    }

    /// <summary>
    /// Loads the "SearchFriendUI" prefab. The callback does nothing, so all setup happens in the
    /// UIBase overrides.
    /// </summary>
    internal static void Show()
    {
        GUIManager.Instance.LoadUI<SearchFriendUI>("SearchFriendUI", ui =>
        {
           
        });
    }

}
