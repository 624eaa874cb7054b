/*
 * Maps numeric result codes from the chat SDK to localized messages and shows a failure tip for
 * the known ones. The table is built once, on the first read of info. Both getInfo and ShowTips go
 * through that property, so every lookup shares the same cached dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

public class NimResultInfo
{
    static Dictionary<int, string> _info;

    public static Dictionary<int, string> info
    {
        get
        {
            if (_info == null)
            {
                // Each text passes through L10N.Localize only while the table is first built, so
                // later lookups return strings in the language that was active at that moment.
                // Keys must be unique: a repeated key in this initializer throws ArgumentException
                // on first access. Entry order does not affect lookup; for example, 998 and 999
                // are listed before 801.
                _info = new Dictionary<int, string>
                {
                    { 200, L10N.Localize("操作成功") },
                    { 201, L10N.Localize("客户端版本不对，需升级sdk") },
                    { 301, L10N.Localize("被封禁") },
                    { 302, L10N.Localize("用户名或密码错误") },
                    { 315, L10N.Localize("IP限制") },
                    { 403, L10N.Localize("非法操作或没有权限") },
                    { 404, L10N.Localize("对象不存在") },
                    { 405, L10N.Localize("参数长度过长") },
                    { 406, L10N.Localize("对象只读") },
                    { 408, L10N.Localize("客户端请求超时") },
                    { 413, L10N.Localize("验证失败(短信服务)") },
                    { 414, L10N.Localize("参数错误") },
                    { 415, L10N.Localize("客户端网络问题") },
                    { 416, L10N.Localize("频率控制") },
                    { 417, L10N.Localize("重复操作") },
                    { 418, L10N.Localize("通道不可用(短信服务)") },
                    { 419, L10N.Localize("数量超过上限") },
                    { 422, L10N.Localize("账号被禁用") },
                    { 431, L10N.Localize("HTTP重复请求") },
                    { 500, L10N.Localize("服务器内部错误") },
                    { 503, L10N.Localize("服务器繁忙") },
                    { 508, L10N.Localize("消息撤回时间超限") },
                    { 509, L10N.Localize("无效协议") },
                    { 514, L10N.Localize("服务不可用") },
                    { 998, L10N.Localize("解包错误") },
                    { 999, L10N.Localize("打包错误") },
                    { 801, L10N.Localize("群人数达到上限") },
                    { 802, L10N.Localize("没有权限") },
                    { 803, L10N.Localize("群不存在") },
                    { 804, L10N.Localize("用户不在群") },
                    { 805, L10N.Localize("群类型不匹配") },
                    { 806, L10N.Localize("创建群数量达到限制") },
                    { 807, L10N.Localize("群成员状态错误") },
                    { 808, L10N.Localize("申请成功") },
                    { 809, L10N.Localize("已经在群内") },
                    { 810, L10N.Localize("邀请成功") },
                    { 9102, L10N.Localize("通道失效") },
                    { 9103, L10N.Localize("已经在他端对这个呼叫响应过了") },
                    { 11001, L10N.Localize("通话不可达，对方离线状态") },
                    { 13001, L10N.Localize("IM主连接状态异常") },
                    { 13002, L10N.Localize("聊天室状态异常") },
                    { 13003, L10N.Localize("账号在黑名单中);不允许进入聊天室") },
                    { 13004, L10N.Localize("在禁言列表中);不允许发言") },
                    { 10431, L10N.Localize("输入email不是邮箱") },
                    { 10432, L10N.Localize("输入mobile不是手机号码") },
                    { 10433, L10N.Localize("注册输入的两次密码不相同") },
                    { 10434, L10N.Localize("企业不存在") },
                    { 10435, L10N.Localize("登陆密码或帐号不对") },
                    { 10436, L10N.Localize("app不存在") },
                    { 10437, L10N.Localize("email已注册") },
                    { 10438, L10N.Localize("手机号已注册") },
                    { 10441, L10N.Localize("app名字已经存在") },
                };
            }
            return _info;
        }
    }

    public static string getInfo(int resultCode)
    {
        string message;
        // TryGetValue avoids the KeyNotFoundException that the indexer would throw. An unknown
        // code such as 100 yields string.Empty rather than null.
        if (info.TryGetValue(resultCode, out message))
        {
            return message;
        }
        return string.Empty;
    }

    public static void ShowTips(int value)
    {
        string message = getInfo(value);
        // Unknown codes map to an empty string and are silently ignored. Known codes, even 200,
        // are shown with the failure layout because isSucceed is passed as false.
        if (!string.IsNullOrEmpty(message))
        {
            TipsUI.Show(false, message);
        }
    }
}
