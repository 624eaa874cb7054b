/*
 * Reacts to the game server's login, role creation and heartbeat answers. A successful login
 * either enters the game with the existing role or first requests role creation, and the creation
 * answer then enters the game. Failure states are shown as prompts. Ping echoes are passed on to
 * whatever has assigned Event_PingEcho.
 */
using System;
using Network.Message;
using UnityEngine;
using UnityEngine.UI;

[NetworkHandlerClass]
public class GameHandler
{
    /// <summary>
    /// 登出或者登录世界完成
    /// </summary>
    public static event Action Event_enterWorldEvent;
    /// <summary>
    /// 心跳
    /// </summary>
    public static Action<int> Event_PingEcho;

    [GameNetworkHandler(CommandID.GAME_LOGIN_ANSWER)]
    public void OnWorldLoginAnswer(GameLoginAnswer answer)
    {

        // State 0 is success. A roleId above 0 means a role already exists, so the alias is set to
        // that id and the enter-game request is sent; otherwise a create-role request goes out
        // first.
        if (answer.state == 0)
        {
            if (answer.roleId > 0)
            {
                MiPush.setAlias(answer.roleId.ToString());
                PlayerRequest.DoPlayerEnterGame(GameManager.Instance.NetworkManager);

            }
            else
            {
                GameRequest.DoCreateRoleRequest(GameManager.Instance.NetworkManager, PlatformManager.Current.UserInfo, PlatformManager.Current.ChannelID);
            }
        }
        else if (answer.state == 1)
        {
            MessageBox.Prompt(string.Format(L10N.Localize("角色已在其他地方登录！"), new object[0]), 2f);
        }
        else if(answer.state == 2)
        {
            MessageBox.Prompt(L10N.Localize("验证超时，请重新登录！"), 2f);

            // Only the timeout state also logs the platform account out after prompting.
            PlatformManager.Current.Logout(null);
        }
        else if(answer.state == 3)
        {
            MessageBox.Prompt(L10N.Localize("该线路拥挤"), 2f);
        }
        else if(answer.state == 1000)
        {
            MessageBox.Prompt(L10N.Localize("暂未开服，敬请期待"), 5f);
        }
        else
        {
            MessageBox.Prompt(L10N.Localize("尝试登录失败"), 2f);
        }
    }

    [GameNetworkHandler(CommandID.CREATE_ROLE_ANSWER)]
    public void OnCreateRoleAnswer(CreateRoleAnswer answer)
    {
        // A uid of 0 or below sends nothing further and shows no message.
        if (answer.uid > 0)
        {
            PlayerRequest.DoPlayerEnterGame(GameManager.Instance.NetworkManager);
        }
    }


    [GameNetworkHandler(CommandID.GAME_PING_ECHO)]
    public void GamePingEcho(GamePingEcho ping)
    {
        if (Event_PingEcho != null)
            Event_PingEcho(ping.timestamp);
    }
}
